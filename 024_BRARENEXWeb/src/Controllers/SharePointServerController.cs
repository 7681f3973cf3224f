using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state means requests from one session are not serialized against each
    /// other, and Session writes are not kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SharePointServerController : BaseController
    {
        private readonly SharePointConfServiceClient _sharePointServerServiceClient;
        private readonly ActiveDirectoryServiceClient _activeDirectoryServiceClient;
        private readonly ServersServiceClient _serversServiceClient;

        public JsonResult CheckSharePointServerConnection(string serverIp, string serverType, string hostName
            , string userName, string userPassword)
        {
            // Returning null sends an empty response body rather than any JSON value.
            return null;
        }

        public JsonResult GetSharePointWebApplications(string serverIp, string serverType, string hostName
            , string userName, string userPassword)
        {
            return null;
        }

        /// <summary>
        /// userId becomes 0 when the request omits it, so an absent value cannot be told apart from
        /// an explicit 0.
        /// </summary>
        public JsonResult GetSPWebApplications(int serverRoleId, int userId = 0)
        {
            return null;
        }
    }
}
