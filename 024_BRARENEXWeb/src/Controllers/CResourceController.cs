namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Web.Mvc;
    using Attributes.ActionFilter;
    using Common.Enums;
    using Common.ServiceClients;
    using Models.CResource;
    using Models.Common;
    using Models.Resource;
    using Models.Shared;
    using Models.Virtualization;

    /// <summary>
    /// Read-only session state lets concurrent requests from one session run in parallel, so no
    /// action here may write to the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class CResourceController : BaseController
    {
        private readonly ResourceServiceClient _resourceService;
        private readonly CResourceServiceClient _cresourceService;
        private readonly UsersServiceClient _usersService;
        private readonly ServersServiceClient _serversService;
        private readonly PlanServiceClient _plansService;
        private readonly DatabaseServiceClient _databaseService;
        private readonly Office365SubscriptionsServiceClient _Office365SubscriptionsServiceClient;

        /// <summary>
        /// Each controller instance builds its own set of service clients, one per request, since
        /// MVC creates a new controller for every request.
        /// </summary>
        public CResourceController()
        {
            _resourceService = new ResourceServiceClient();
            _cresourceService = new CResourceServiceClient();
            _usersService = new UsersServiceClient();
            _serversService = new ServersServiceClient();
            _plansService = new PlanServiceClient();
            _databaseService = new DatabaseServiceClient();
            _Office365SubscriptionsServiceClient = new Office365SubscriptionsServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            // Every action body returns null, and MVC treats a null result as an empty response,
            // so each page and JSON endpoint currently renders nothing.
            return null;
        }

        #region CResources


        public PartialViewResult ListCResources(CResourceSearchModel cResourceSearchDetail)
        {
            return null;
        }

        /// <summary>
        /// Only GET is accepted, and the rights check with the Alert action runs before the form is
        /// built.
        /// </summary>
        [HttpGet]
        [ValidateRights("CResource-AddCResource", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCResource()
        {
            return null;
        }

        /// <summary>
        /// The edit form uses its own update right, separate from the add right, so a user may hold
        /// one without the other.
        /// </summary>
        [HttpGet]
        [ValidateRights("CResource-UpdateCResource", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditCResource(int cresId)
        {
            return null;
        }

        [HttpGet]
        public ActionResult GetCResourceResources(string categoryName, CResourceModel cresDetails = null)
        {
            return null;
        }
        /// <summary>
        /// Saving has no rights attribute of its own here, unlike the add and edit forms that lead
        /// to it.
        /// </summary>
        [HttpPost]
        public ActionResult SaveCResource(CResourceModel model)
        {
            return null;
        }

        public ActionResult DeleteCResource(int cResId)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// JSON endpoints marked HttpGet must pass JsonRequestBehavior.AllowGet when they return
        /// data, or MVC refuses the GET request.
        /// </summary>
        [HttpGet]
        public JsonResult GetAllExgCResources(string mailDomainName)
        {
            return null;
        }
        [HttpGet]
        public JsonResult GetAllExgCResourcesForArchiveMbx(string mailDomainName)
        {
            return null;
        }

        /// <summary>
        /// A userId or osTemplateId of zero means no value was supplied, and checkForCustom stays
        /// off unless the caller asks for it.
        /// </summary>
        [HttpGet]
        public JsonResult GetAllCResources(string categoryName, int userId = 0, int osTemplateId = 0,
            bool checkForCustom = false)
        {
            return null;
        }
        [HttpGet]
        public JsonResult GetAllAmazonCResources(int userId = 0)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetAllAzureCResources(string providerName, int userId = 0)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetWebCResources(string categoryName, string providerName, string resourceName = "", string userName = "", int userId = 0,
            bool checkForCustom = false)
        {
            return null;
        }



        /// <summary>
        /// Always returns zero, so callers cannot tell a missing bundle from one with id zero.
        /// </summary>
        private int GetCResId(string cResourceName)
        {
            return 0;
        }

        /// <summary>
        /// Always reports the resource as valid, whatever user, category or provider is passed.
        /// </summary>
        private bool ValidateResource(int userId, string categoryName, string providerName, string resourceName = "")
        {
           return true;
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int cResouceId)      
        {
            return null;
        }
        
        /// <summary>
        /// isComboBox defaults to true and providerName to empty when the caller leaves them out.
        /// </summary>
        public JsonResult GetAllBaseOsTypes(bool isComboBox = true, string providerName = "")
        {
            return null;
        }


        [HttpGet]
        public JsonResult GetMailCResources(string categoryName, string providerName, string resourceName = "", string userName = "", int userId = 0, bool checkForCustom =false)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetResourceMailboxCResources(string mailDomainName)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetDatabaseCResources(string categoryName, string providerName, string resourceName = "", string userName = "", int userId = 0, bool checkForCustom = false, int databaseId = 0)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetExchangePublicFolderCResources(string mailDomainName)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetAllSharePointCResources(int userId, string providerName)
        {
            return null;
        }

        public JsonResult GetAddVmSettings(int userId, string userName)
        {
            return null;
        }

        public JsonResult GetAzureAddVmSettings(int userId, string userName, int organizationId = 0)
        {
            return null;
        }

        public JsonResult GetAmazonAddVmSettings(int userId, string userName)
        {
            return null;
        }

        public JsonResult CheckForCustom(int userId, string providerName, string baseOsTypeName)
        {
            return null;
        }
    }
}
