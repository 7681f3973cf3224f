using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.SharePointSettingsModel;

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

        /// <summary>
        /// A user's web applications of a SharePoint role: the page comes with the organization (organizationId), the
        /// role and the user (serverRoleId, userId) in its address, as the SharePoint organizations list links to it,
        /// and asks the user's SharePoint login.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SharePointWebApplications()
        {
            int serverRoleId, userId;
            int.TryParse(Request["serverRoleId"], out serverRoleId);
            int.TryParse(Request["userId"], out userId);
            ViewBag.OrganizationId = CurrentOrganizationId;
            return View(new SharePointWebApplicationListModel { ServerRoleId = serverRoleId, UserId = userId, UserName = Request["userName"] });
        }

        /// <summary>
        /// The farm's web applications, those of the user (by login) marked assigned; the user and the organization
        /// are those of the page's address.
        /// </summary>
        public ActionResult SharePointUsersWebApplications(string userName, int serverRoleId)
        {
            int userId;
            int.TryParse(Request["userId"], out userId);
            ViewBag.UserId = userId;
            ViewBag.OrganizationId = CurrentOrganizationId;
            ViewBag.ServerRoleId = serverRoleId;
            ViewBag.UserName = userName;
            return PartialView(_sharePointServerServiceClient.GetUserSPWebApplications(serverRoleId, userId, CurrentOrganizationId, userName));
        }

        /// <summary>
        /// Only POST requests reach this action; a GET to the same URL finds no matching action.
        /// The web applications posted become the user's (those left out are revoked); the back end's status is answered.
        /// </summary>
        [HttpPost]
        public ActionResult AssignSharePointWebApplications2User(Models.SharePointSettingsModel.AssignSharePointWebApplicationModel input)
        {
            return Json(_sharePointServerServiceClient.AssignSPWebApp2User(input));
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
