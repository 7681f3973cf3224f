using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Roles;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Resources;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session is read-only for every action here, so requests from one session can run
    /// concurrently instead of queuing on the session lock, but any session value written by these
    /// actions is not kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ActiveDirectoryController : BaseController
    {
        #region Private Members

        private readonly ActiveDirectoryServiceClient _activeDirectoryServiceClient;
        private readonly ServersServiceClient _serversServiceClient;
        private readonly OrganizationServiceClient _organizationServiceClient;

        #endregion

        #region Constructor

        /// <summary>
        /// MVC creates a new controller for each request, so each request gets its own set of
        /// service clients.
        /// </summary>
        public ActiveDirectoryController()
        {
            _activeDirectoryServiceClient = new ActiveDirectoryServiceClient();
            _serversServiceClient = new ServersServiceClient();
            _organizationServiceClient = new OrganizationServiceClient();
        }

        #endregion

        #region Actions

        /// <summary>
        /// The layout attribute picks the shared page frame (browse, list or detail) that the
        /// action's view is shown in.
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Index(BrowseModel browse)
        {
            return null;
        }

        /// <summary>
        /// The optional parameters let callers leave them out: webRole is false and parentOu is an
        /// empty string when absent.
        /// </summary>
        public JsonResult GetOUs(string host, string adAdmin, string adPassword,
            string serverId,string serverRoleId, string selected, string domainController, string selectedExchangeServerType, string serverIp, string activeDirectoryMode, bool webRole = false, string parentOu = "")
        {
            return null;
        }

        public JsonResult GetSubOus(int organizationId, string parentPath)
        {
            return null;
        }

        public JsonResult GetActiveDirectoryDomainControllers(string serverIp, string serverType, string hostName, string userName, string userPassword)
        {
            return null;
        }

        public ActionResult GetChildren(int organizationId, string parentPath)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult OrganizationOuTree(int organizationId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ActiveDirectoryTrust()
        {
            return null;
        }

        /// <summary>
        /// Called separately from the list page to render just the grid for the current search
        /// criteria as a partial view.
        /// </summary>
        public PartialViewResult ListActiveDirectoryTrust(ActiveDirectorySearchModel searchModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddActiveDirectoryTrust()
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditActiveDirectoryTrust(int adTrustId)
        {
            return null;
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ListTrustOrgnizations(int adTrustId)
        {
            return null;
        }

        /// <summary>
        /// A single POST action serves both create and update of a trust.
        /// </summary>
        [HttpPost]
        public ActionResult AddUpdateActiveDirectoryTrust(ActiveDirectoryModel adModel)
        {
            return null;
        }

        [HttpPost]
        public ActionResult AddUpdateTrustOrganizations(ActiveDirectoryTrustOrganizationListModel adOrgModel)
        {
            return null;
        }

        /// <summary>
        /// Static because it uses no controller instance state.
        /// </summary>
        private static List<AyncComboboxDataOptionModel> PopulateTrustTypeData()
        {
            return null;
        }

        public ActionResult DeleteActiveDirectoryTrust(int adTrustId)
        {
            return null;
        }

        public ActionResult RenderResultMessage(string success, string errorCode, string closeDialogue, string hideMsg)
        {
            return null;
        }

        public JsonResult GetActiveDirectoryTrust(int organizationId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Organizations(string userName = "")
        {
            return null;
        }

        public PartialViewResult ListOrganizations(ActiveDirectoryOrganizationSearchModel orgSearch)
        {
            return null;
        }

        /// <summary>
        /// The GET and POST versions of AddOrganization share a name; HttpPost on the second one
        /// makes model-bound form posts go there. organizationId and isDomainGrid default to 0 and
        /// false when not in the request.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddOrganization(int organizationId = 0, bool isDomainGrid = false)
        {
            return null;
        }

        public ActionResult DeleteOrganization(int organizationId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult AddOrganization(ActiveDirectoryOrganizationModel inputModel)
        {
            return null;
        }

        /// <summary>
        /// subOuDn is optional and defaults to an empty string.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult SubOus(int organizationId, string organizationName, string subOuDn = "")
        {
            return null;
        }

        public PartialViewResult ListSubOus(ActiveDirectoryOrganizationSearchModel orgSearch)
        {
            return null;
        }

        /// <summary>
        /// The GET and POST versions of AddSubOu share a name; only POST requests reach the
        /// overload that takes a model.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSubOu(int organizationId = 0, string organizationName = "", string subOu = "")
        {
            return null;
        }

        public ActionResult DeleteSubOu(int organizationId, string OuDn)
        {
            return null;
        }

        [HttpPost]
        public ActionResult AddSubOu(ActiveDirectorySubOuModel inputModel)
        {
            return null;
        }

        public ActionResult GetStats(string serverRole = "")
        {
            return null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Both stats builders work on quota resources grouped by a string key, with one stats
        /// model per group.
        /// </summary>
        private ResourceStatsModel BuildResourceStats(IGrouping<string, QuotaResourceModel> resourceGroup)
        {
            return null;
        }

        private ResourceStatsModel BuildResourceUsageStats(IGrouping<string, QuotaResourceModel> resourceGroup)
        {
            return null;
        }

        #endregion
    }
}
