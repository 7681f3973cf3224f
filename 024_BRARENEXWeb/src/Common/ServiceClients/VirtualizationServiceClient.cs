using System.Net.Http;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Calls the back end's virtualization-server routes: the agent of a virtualization server.
    /// </summary>
    public class VirtualizationServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Whether the virtualization server's agent answers with these credentials; the failed
        /// status carries the back end's message.
        /// </summary>
        public StatusModel CheckConnection(VirtualizationServerModel virtualizationServer)
        {
            HttpResponseMessage httpResponse = Client.PostAsJsonAsync(Constants.SERVICE_CLIENT_CHECK_VIRTUALIZATION_SERVER_CONNECTION_URL, virtualizationServer).Result;
            var status = httpResponse.Content.ReadAsAsync<StatusModel>().Result ?? new StatusModel();
            status.IsSuccess = httpResponse.IsSuccessStatusCode;
            return status;
        }
    }
}
