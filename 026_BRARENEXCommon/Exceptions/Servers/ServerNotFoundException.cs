namespace BRARENEX.Common.Exceptions.Servers
{
    /// <summary>
    /// Raised when the server a request names does not exist (or is not the caller's to see).
    /// </summary>
    public class ServerNotFoundException : EntityNotFoundException
    {
        public ServerNotFoundException(int serverId)
            : base(string.Format("Node not found. server id: {0}", serverId))
        {
        }
    }
}
