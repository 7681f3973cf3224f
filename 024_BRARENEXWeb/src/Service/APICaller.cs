using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Service
{
    /// <summary>
    /// The checks the panel makes through the back end before it acts on a server.
    /// </summary>
    public static class APICaller
    {
        public static ServersApiCaller ServersApiCaller { get; } = new ServersApiCaller();
    }

    public class ServersApiCaller
    {
        /// <summary>
        /// Whether the back end answers for the server (it exists and is reachable), with the
        /// message to show when it does not.
        /// </summary>
        public ServerStatus CheckServerStatus(int serverId)
        {
            var server = serverId > 0 ? new ServersServiceClient().GetServerDetail(serverId) : null;
            return server != null && server.ServerId == serverId
                ? new ServerStatus { IsValid = true }
                : new ServerStatus { IsValid = false, Message = "The server " + serverId + " could not be reached." };
        }
    }

    public class ServerStatus
    {
        public bool IsValid { get; set; }
        public string Message { get; set; }
    }
}
