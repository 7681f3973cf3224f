/*
 * Serves the composite-resource (bundle) pages: the list, the add/edit editor, saving, deleting
 * and a details view, plus JSON endpoints that fill drop-downs. Each action hands its work to
 * service clients built in the constructor and turns their results into views or JSON. The add,
 * edit and failed-save paths all go through ShowEditor, which loads the whole resource catalogue
 * into ViewBag and renders the AddCResource view. Most drop-down endpoints end in Options, which
 * queries composite resources by category, provider and owner and maps them to combobox entries.
 */
namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Attributes.ActionFilter;
    using Common;
    using Common.Enums;
    using Common.ServiceClients;
    using Models.CResource;
    using Models.Common;
    using Models.Resource;
    using Models.Shared;
    using Models.Virtualization;

    /// <summary>
    /// Read-only session lets these actions read session values without taking the session write
    /// lock, so parallel requests from one browser are not queued behind each other.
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
        /// Each controller instance builds its own clients; the readonly fields are never
        /// reassigned afterwards.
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
            return View();
        }

        #region CResources


        public PartialViewResult ListCResources(CResourceSearchModel cResourceSearchDetail)
        {
            // A missing search model becomes an empty one, so the service always receives a filter
            // object and returns the unfiltered list.
            return PartialView("_ListCResources", _cresourceService.GetAllCResources(cResourceSearchDetail ?? new CResourceSearchModel()));
        }

        [HttpGet]
        [ValidateRights("CResource-AddCResource", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCResource()
        {
            // A new bundle starts with empty resource and component lists rather than null.
            return ShowEditor(new CResourceModel { Resources = new List<CResourceResourceModel>(), ResourceComponents = new List<CResourceResourceComponentsModel>() });
        }

        [HttpGet]
        [ValidateRights("CResource-UpdateCResource", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditCResource(int cresId)
        {
            // If the service returns null, ShowEditor falls back to a blank model.
            return ShowEditor(_cresourceService.GetCResourceDetail(cresId));
        }

        [HttpGet]
        public ActionResult GetCResourceResources(string categoryName, CResourceModel cresDetails = null)
        {
            // The optional bundle details reach the partial view through ViewBag; without them
            // IaasRefId is the empty string.
            ViewBag.cResDetail = cresDetails;
            ViewBag.IaasRefId = cresDetails == null ? string.Empty : cresDetails.IaasRefId;
            var resources = _resourceService.GetAllResources(new ResourceSearchModel { HostingService = categoryName });
            // A null service reply renders as an empty list.
            return PartialView(resources == null ? new List<ResourceModel>() : resources.Resources);
        }
        [HttpPost]
        public ActionResult SaveCResource(CResourceModel model)
        {
            // a resource given no quantity is not part of the bundle
            model.Resources = (model.Resources ?? new List<CResourceResourceModel>()).Where(r => r.Quantity > 0).ToList();
            // A positive id means the bundle already exists and is updated; zero or a negative id
            // creates a new one.
            var status = model.CompositeResourceId > 0 ? _cresourceService.UpdateCResource(model) : _cresourceService.AddCResource(model);
            // Success needs no error code and a real id; for an update the posted id suffices and
            // the cast is never evaluated, while for an add the returned model must carry the new
            // id, e.g. 17 redirects but 0 falls through to the editor.
            if (status != null && string.IsNullOrEmpty(status.ErrorCode) && (model.CompositeResourceId > 0 || ((CResourceModel)status).CompositeResourceId > 0))
            {
                return RedirectToAction("Index");
            }
            // The message is tied to DisplayName; the service's own description wins, and the
            // localized NotSaved text covers a null reply or a blank description.
            ModelState.AddModelError("DisplayName", status == null || string.IsNullOrEmpty(status.ErrorDesc) ? Localizer.T("add-cres", "NotSaved") : status.ErrorDesc);
            // The editor is shown again with the filtered model, so rows with zero quantity are
            // gone from the form.
            return ShowEditor(model);
        }

        public ActionResult DeleteCResource(int cResId)
        {
            // The service result is not inspected; the list is shown whether or not the delete
            // took effect.
            _cresourceService.DeleteCResource(cResId);
            return RedirectToAction("Index");
        }
        #endregion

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

        [HttpGet]
        public JsonResult GetAllCResources(string categoryName, int userId = 0, int osTemplateId = 0,
            bool checkForCustom = false)
        {
            // Only the category and user narrow the query; the provider is left null.
            return Options(categoryName, null, userId);
        }
        [HttpGet]
        public JsonResult GetAllAmazonCResources(int userId = 0)
        {
            // The category is fixed as Amazon with no provider filter.
            return Options("Amazon", null, userId);
        }

        [HttpGet]
        public JsonResult GetAllAzureCResources(string providerName, int userId = 0)
        {
            // The category is fixed as Azure, narrowed further by the given provider.
            return Options("Azure", providerName, userId);
        }

        [HttpGet]
        public JsonResult GetWebCResources(string categoryName, string providerName, string resourceName = "", string userName = "", int userId = 0,
            bool checkForCustom = false)
        {
            return Options(categoryName, providerName, userId);
        }



        private int GetCResId(string cResourceName)
        {
            return 0;
        }

        private bool ValidateResource(int userId, string categoryName, string providerName, string resourceName = "")
        {
           return true;
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int cResouceId)      
        {
            return View(_cresourceService.GetCResourceDetail(cResouceId));
        }
        
        public JsonResult GetAllBaseOsTypes(bool isComboBox = true, string providerName = "")
        {
            // A null reply or null list yields an empty result; inactive types are dropped before
            // either output shape is built.
            var types = _resourceService.GetBaseOsTypesList();
            var active = (types == null || types.BaseOsTypes == null ? new List<BaseOsTypeModel>() : types.BaseOsTypes.Where(t => t.IsActive).ToList());
            // For a combobox each type becomes a display name plus its ResourceComponentPropId as
            // text; otherwise the active type models are sent as they are.
            return isComboBox
                ? Json(new AyncComboboxDataModel { Data = active.Select(t => new AyncComboboxDataOptionModel { DisplayName = t.DisplayName, Value = t.ResourceComponentPropId.ToString() }).ToList() }, JsonRequestBehavior.AllowGet)
                : Json(active, JsonRequestBehavior.AllowGet);
        }


        [HttpGet]
        public JsonResult GetMailCResources(string categoryName, string providerName, string resourceName = "", string userName = "", int userId = 0, bool checkForCustom =false)
        {
            return Options(categoryName, providerName, userId);
        }

        [HttpGet]
        public JsonResult GetResourceMailboxCResources(string mailDomainName)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetDatabaseCResources(string categoryName, string providerName, string resourceName = "", string userName = "", int userId = 0, bool checkForCustom = false, int databaseId = 0)
        {
            // Filters by category, provider and user only.
            return Options(categoryName, providerName, userId);
        }

        [HttpGet]
        public JsonResult GetExchangePublicFolderCResources(string mailDomainName)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetAllSharePointCResources(int userId, string providerName)
        {
            // The category is fixed as SharePoint, with the given provider and user.
            return Options("SharePoint", providerName, userId);
        }

        public JsonResult GetAddVmSettings(int userId, string userName)
        {
            // The service result is serialized as returned; only the user id is passed on.
            return Json(_resourceService.GetAddVmSettings(userId), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAzureAddVmSettings(int userId, string userName, int organizationId = 0)
        {
            return Json(_resourceService.GetAzureAddVmSettings(userId, organizationId), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAmazonAddVmSettings(int userId, string userName)
        {
            return Json(_resourceService.GetAmazonAddVmSettings(userId), JsonRequestBehavior.AllowGet);
        }

        public JsonResult CheckForCustom(int userId, string providerName, string baseOsTypeName)
        {
            return null;
        }

        #region Helpers

        /// <summary>
        /// The composite resource editor, with the resources of the catalogue a bundle can hold.
        /// </summary>
        private ActionResult ShowEditor(CResourceModel model)
        {
            // An empty search model asks for every resource, so the editor can offer the full
            // catalogue.
            var resources = _resourceService.GetAllResources(new ResourceSearchModel());
            ViewBag.Resources = resources == null ? new List<ResourceModel>() : resources.Resources;
            // Adding and editing share the AddCResource view; a null model becomes a blank one.
            return View("AddCResource", model ?? new CResourceModel());
        }

        /// <summary>
        /// The composite resources of a category (and provider) of the user as the options of a
        /// drop-down.
        /// </summary>
        private JsonResult Options(string categoryName, string providerName, int userId)
        {
            // The user id goes straight into OwnerId, so the default of 0 is sent unchanged.
            var cResources = _cresourceService.GetAllCResources(new CResourceSearchModel { CategoryName = categoryName, ProviderName = providerName, OwnerId = userId });
            // Each bundle becomes one option whose value is its id as text, e.g. id 42 gives "42";
            // a null reply gives no options.
            var options = (cResources == null || cResources.CompositeResources == null ? new List<CResourceModel>() : cResources.CompositeResources)
                .Select(c => new AyncComboboxDataOptionModel { DisplayName = c.DisplayName, Value = c.CompositeResourceId.ToString() }).ToList();
            // AllowGet is required because these endpoints answer GET requests, and MVC refuses to
            // send JSON to a GET otherwise.
            return Json(new AyncComboboxDataModel { Data = options }, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
