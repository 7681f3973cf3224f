using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePointSettingsModel;
using ProcessResultStatus = BRARENEX.Common.ActionStatus;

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

        public SharePointServerController()
        {
            _sharePointServerServiceClient = new SharePointConfServiceClient();
            _serversServiceClient = new ServersServiceClient();
        }

        /// <summary>
        /// Checks the connection to the web application of the SharePoint role of the server at serverIp (the one its
        /// settings name); the back end's status is answered, a refusal with its reason.
        /// </summary>
        public JsonResult CheckSharePointServerConnection(string serverIp, string serverType, string hostName
            , string userName, string userPassword)
        {
            var status = _sharePointServerServiceClient.CheckSharePointServerConnection(Settings(serverIp, serverType, hostName, userName, userPassword));
            return Answer(status, "responseData", status);
        }

        /// <summary>
        /// The web applications of the farm of the SharePoint role of the server at serverIp.
        /// </summary>
        public JsonResult GetSharePointWebApplications(string serverIp, string serverType, string hostName
            , string userName, string userPassword)
        {
            var webApplications = _sharePointServerServiceClient.GetSharePointWebApplications(Settings(serverIp, serverType, hostName, userName, userPassword));
            return Answer(webApplications, "webApplications", webApplications.SharePointWebApplications);
        }

        /// <summary>
        /// userId becomes 0 when the request omits it, so an absent value cannot be told apart from
        /// an explicit 0. The role's web applications; for a user (by its login, userName, in the organization of the
        /// request), those assigned to the user.
        /// </summary>
        public JsonResult GetSPWebApplications(int serverRoleId, int userId = 0)
        {
            StatusModel answer;
            IEnumerable<string> names;
            if (userId == 0)
            {
                var webApplications = _sharePointServerServiceClient.GetSPWebApplications(serverRoleId);
                answer = webApplications;
                names = (webApplications.SharePointWebApplications ?? new List<SharePointWebApplicationModel>()).Select(a => a.Name);
            }
            else
            {
                var webApplications = _sharePointServerServiceClient.GetUserSPWebApplications(serverRoleId, userId, CurrentOrganizationId, Request["userName"]);
                answer = webApplications;
                names = (webApplications.SharePointUserWebApplications ?? new List<SharePointUserWebApplicationModel>()).Where(a => a.IsAssigned).Select(a => a.SharePointWebApplicationName);
            }
            return Answer(answer, "responseData", names.Select(name => new AyncComboboxDataOptionModel { DisplayName = name, Value = name }).ToList());
        }

        /// <summary>
        /// The answer the role's forms read: the back end's outcome as processStatus, the data under its name and a
        /// refusal's reason as errorMessage.
        /// </summary>
        private JsonResult Answer(StatusModel status, string dataName, object data)
        {
            return Json(new Dictionary<string, object> { ["processStatus"] = (status.IsSuccess ? ProcessResultStatus.Successful : ProcessResultStatus.Failed).ToString(), [dataName] = data, ["errorMessage"] = status.ErrorDesc },
                        MimeTypes.ApplicationJson, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The settings given, for the SharePoint role of the server at serverIp (the first server there whose role
        /// holds SharePoint settings) and the web application its settings name; role 0 when there is none.
        /// </summary>
        private SharePointSettingsModel Settings(string serverIp, string serverType, string hostName, string userName, string userPassword)
        {
            var role = _serversServiceClient.ListAllServers().Where(server => server.ServerIp == serverIp)
                .SelectMany(server => _serversServiceClient.GetServerRoleTypes(server.ServerId))
                .FirstOrDefault(r => r.SharePointRoleSettings != null);
            return new SharePointSettingsModel
            {
                ServerIp = serverIp, SharePointServerType = serverType, HostName = hostName, AdminUserName = userName, AdminUserPassword = userPassword,
                ServerRoleId = role?.ServerRoleId ?? 0, ApplicationName = role?.SharePointRoleSettings.WebApplicationName
            };
        }
    }
}
