using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets concurrent requests from one session run in parallel, but
    /// Session writes made by these actions are not kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SharePointConfController : BaseController
    {
        private readonly SharePointConfServiceClient _sharePointServerServiceClient;
        private readonly ActiveDirectoryServiceClient _activeDirectoryServiceClient;
        private readonly ServersServiceClient _serversServiceClient;

        public SharePointConfController()
        {
            _sharePointServerServiceClient = new SharePointConfServiceClient();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SharePointWebApplications()
        {
            // MVC treats a null ActionResult as an empty result, so the client receives an empty
            // body.
            return null;
        }

        public ActionResult SharePointUsersWebApplications(string userName, int serverRoleId)
        {
            return null;
        }

        /// <summary>
        /// Only POST requests reach this action; a GET to the same URL finds no matching action.
        /// </summary>
        [HttpPost]
        public ActionResult AssignSharePointWebApplications2User(Models.SharePointSettingsModel.AssignSharePointWebApplicationModel input)
        {
            return null;
        }

        public JsonResult GetSharePointServerLocales(int serverRoleId)
        {
            return Json(_sharePointServerServiceClient.GetSharePointServerLocales(serverRoleId), JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetSharePointServerWebTemplates(int serverRoleId, int lcId)
        {
            return Json(_sharePointServerServiceClient.GetSharePointServerWebTemplates(serverRoleId, lcId), JsonRequestBehavior.AllowGet);
        }
    }
}
