/*
 * Serves the admin pages for resources and base OS types, and the selling of resources as add-ons.
 * Each action makes one call on a service client and returns a view, a partial view or a redirect.
 * The constructor builds every client and keeps it in a readonly field, and actions share no other
 * state. Each list page is served by one action that returns an empty TemplateModel shell, and its
 * rows come from a separate partial-view action. Edits go form, post, then a redirect to the list
 * on success, or the same form again with a model error on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.AddOns;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Models;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With read-only session state, ASP.NET does not serialize concurrent requests from the same
    /// session, but these actions cannot persist writes to the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ResourcesController : BaseController
    {
        #region Properties
        #region Private
        /// <summary>
        /// Defines the _resourceServiceClient
        /// </summary>
        private readonly Common.ServiceClients.ResourceServiceClient _resourceServiceClient;

        /// <summary>
        /// Defines the _addOnServiceClient
        /// </summary>
        private readonly Common.ServiceClients.AddOnServiceClient _addOnServiceClient;

        /// <summary>
        /// Defines the _planServiceClient
        /// </summary>
        private readonly Common.ServiceClients.PlanServiceClient _planServiceClient;

        /// <summary>
        /// Defines the _soldPlanServiceClient
        /// </summary>
        private readonly Common.ServiceClients.SoldPlanServiceClient _soldPlanServiceClient;

        /// <summary>
        /// Defines the transferClient
        /// </summary>        
        private readonly Common.ServiceClients.CResourceServiceClient _transferClient;

        private readonly Common.ServiceClients.ServersServiceClient _serversServiceClient;

        #endregion

        #endregion

        #region Constructors

        #region Public

        /// <summary>
        /// Defines the <see cref="ResourcesController"/> class.
        /// </summary>
        public ResourcesController()
        {
            // MVC's default factory creates a controller per request, so these clients are created
            // afresh for each request and are not shared between requests.
            this._resourceServiceClient = new Common.ServiceClients.ResourceServiceClient();
            this._planServiceClient = new Common.ServiceClients.PlanServiceClient();
            this._soldPlanServiceClient = new Common.ServiceClients.SoldPlanServiceClient();
            this._transferClient = new Common.ServiceClients.CResourceServiceClient();
            this._addOnServiceClient = new Common.ServiceClients.AddOnServiceClient();
            this._serversServiceClient = new Common.ServiceClients.ServersServiceClient();
        }

        #endregion

        #endregion

        #region Actions

        #region Action:Index
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            // The list page gets only an empty shell model; the resource rows are returned by
            // ListResources.
            return View(new TemplateModel());
        }
        #endregion
        #region Action:ListResources

        public PartialViewResult ListResources(ResourceSearchModel resourceSearchDetail)
        {
            // A null search model is replaced by a default one, so the service always receives a
            // search object.
            return PartialView("ListResources", _resourceServiceClient.GetAllResources(resourceSearchDetail ?? new ResourceSearchModel()));
        }
        #endregion
        #region Action:AddResource
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddResource(int resourceid = 0, bool isCResource = false)
        {
            // Only a positive id triggers a lookup, and isCResource tells the service which kind
            // of resource to search for.
            var model = resourceid > 0
                ? (AddUpdateResourceModel)_resourceServiceClient.GetResourceDetail(new ResourceSearchModel { ResourceId = resourceid, IsComposite = isCResource })
                : null;
            // When there is no id or the lookup returns null, the form starts as a blank resource
            // with DefaultUnit 1.
            model = model ?? new AddUpdateResourceModel { DefaultUnit = 1, IsComposite = false };
            // The query flag always overwrites IsComposite, even on a resource that was loaded.
            model.IsComposite = isCResource;
            // The view receives non-null billing details, so it can bind their fields without null
            // checks.
            model.BillingDetails = model.BillingDetails ?? new ResourceBillingDetailsModel();
            return View("AddResource", model);
        }

        /// <summary>
        /// The id chooses the service call: ResourceId 7 goes to UpdateResource, and ResourceId 0
        /// goes to AddResource.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddResource(AddUpdateResourceModel model)
        {
            // a new resource is added; one that exists (or a composite one) gets its prices written
            var status = model.ResourceId > 0 ? _resourceServiceClient.UpdateResource(model) : _resourceServiceClient.AddResource(model);
            // Success needs a returned status whose ErrorCode is null or empty.
            if (status != null && string.IsNullOrEmpty(status.ErrorCode))
            {
                return RedirectToAction("Index");
            }
            // A null status shows the localized "NotSaved" text; otherwise the message is
            // ErrorDesc, falling back to ErrorCode. The error is keyed to SystemName, so it
            // appears beside that field.
            ModelState.AddModelError("SystemName", status == null ? Localizer.T("resource-manager", "NotSaved") : status.ErrorDesc ?? status.ErrorCode);
            // The posted model may arrive without billing details, so they are restored before the
            // form is shown again.
            model.BillingDetails = model.BillingDetails ?? new ResourceBillingDetailsModel();
            return View("AddResource", model);
        }
        #endregion
        #region Action:DeleteResource

        /// <summary>
        /// The result of the delete is not examined, and the list is shown again in every case.
        /// </summary>
        public ActionResult DeleteResource(int resourceid)
        {
            _resourceServiceClient.DeleteResource(resourceid);
            return RedirectToAction("Index");
        }
        #endregion

        #endregion


        #region Action:GetResourcesStats
        public ActionResult GetResourcesStats(string resources, string serverRole = "")
        {
            return null;
        }

        private ResourceStatsModel CreateTransferResourceStats(IGrouping<string, QuotaResourceModel> group)
        {
            return null;
        }

        private ResourceStatsModel CreateExchangeResourceStats(IGrouping<string, QuotaResourceModel> group)
        {
            return null;
        }

        private ResourceStatsModel CreateMailResourceStats(IGrouping<string, QuotaResourceModel> group)
        {
            return null;
        }

        #endregion
        #region Action:BaseOsTypes


        [LayoutInjecter(Layouts.List)]
        public ActionResult BaseOsTypes()
        {
            return View(new TemplateModel());
        }
        /// <summary>
        /// Returns the rows shown inside the BaseOsTypes list page.
        /// </summary>
        public PartialViewResult ListBaseOsTypes(PaginationModel type)
        {
            return PartialView("ListBaseOsTypes", _resourceServiceClient.GetBaseOsTypesList());
        }

        [HttpPost]
        public ActionResult CopyBaseOsType(int baseOsTypeId)
        {
            // The editor opens on the new copy only when the service returns a copy with a
            // positive id; otherwise the list is shown.
            var copy = _resourceServiceClient.CopyBaseOsType(baseOsTypeId);
            return copy != null && copy.ResourceComponentPropId > 0
                ? RedirectToAction("EditBaseOsType", new { baseOsTypeId = copy.ResourceComponentPropId })
                : RedirectToAction("BaseOsTypes");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditBaseOsType(int baseOsTypeId)
        {
            // The service's detail model goes straight to the editor view.
            return View(_resourceServiceClient.GetBaseOsTypeDetail(baseOsTypeId));
        }

        [HttpPost]
        public ActionResult UpdateBaseOsType(BaseOsTypeModel input)
        {
            // Whatever the service returns is ignored, and the list is shown again.
            _resourceServiceClient.UpdateBaseOsType(input);
            return RedirectToAction("BaseOsTypes");
        }

        [HttpPost]
        public ActionResult ChangeBaseOsTypeStatus(int baseOsTypeId)
        {
            // The service toggles the status on the given id, and the list is redisplayed without
            // checking the outcome.
            _resourceServiceClient.ChangeBaseOsTypeStatus(baseOsTypeId);
            return RedirectToAction("BaseOsTypes");
        }

        public ActionResult DeleteBaseOsType(int baseOsTypeId)
        {
            // As with resources, the list is shown again whatever the delete returns.
            _resourceServiceClient.DeleteBaseOsType(baseOsTypeId);
            return RedirectToAction("BaseOsTypes");
        }
        #endregion


        #region Action:SellResources

        /// <summary>
        /// Example: selected "3,c5" gives resource 3 as plain and resource 5 as composite. Empty
        /// entries are dropped, and a null selection yields no add-ons. TrimStart strips every
        /// leading 'c' before parsing, and a non-numeric id makes int.Parse throw.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SellResources(string selected)
        {
            // the resources ticked (ids, composite ones as c<id>), one of each, to be sold on a sold plan
            var addOns = (selected ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => new AddOnResourcesModel
                {
                    ResourceId = int.Parse(id.TrimStart('c')),
                    IsComposite = id.StartsWith("c"),
                    Quantity = 1
                }).ToList();
            return View(new SellAddOnModel { AddOns = addOns });
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SellAddOn(SellAddOnModel model)
        {
            var status = _addOnServiceClient.AddAddon(model);
            // Success also requires a positive SoldAddOnId. The user is then taken to the details
            // of the sold plan that was posted.
            if (status != null && string.IsNullOrEmpty(status.ErrorCode) && status.SoldAddOnId > 0)
            {
                return RedirectToAction("GetDetails", "SoldPlan", new { soldplanId = model.SoldPlanId });
            }
            // The message falls back from ErrorDesc to ErrorCode, and then to the localized
            // "NotSold" text when the status is null or both of those are null.
            ModelState.AddModelError("SoldPlanId", (status == null ? null : status.ErrorDesc ?? status.ErrorCode) ?? Localizer.T("resource-manager", "NotSold"));
            // The SellResources view is rendered again with the posted model, so the chosen
            // add-ons and the entered plan id are kept.
            return View("SellResources", model);
        }

        #endregion
    }
}
