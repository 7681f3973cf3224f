/*
 * Handles the per-organization Office 365 subscription pages: listing, keyword search with
 * sorting, adding, editing and switching a subscription on or off. Every read and write goes
 * through the subscriptions service client, and the Azure client adds linked Azure details to each
 * listed row. The add and edit posts build a request with audit info and the controller's Token.
 * They copy the service's Message and Status into TempData, and on success cache the submitted
 * model under a unique key and redirect to Index for that organization. Both clients are created
 * once per controller instance and shared by all actions.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Office365;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Extensions;
using BRARENEX.Web.Messages;
using N = BRARENEX.Web.Messages;
using V = BRARENEX.Web.Models.Office365;
using C = BRARENEX.Common;
using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets ASP.NET run concurrent requests from the same session without
    /// taking the exclusive session lock, but actions here cannot write session values.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class Office365SubscriptionsController : BaseController
    {
        /// <summary>
        /// The single gateway for every subscription read and write in this controller, including
        /// activation changes.
        /// </summary>
        private readonly Office365SubscriptionsServiceClient office365SubscriptionsServiceClient;
        /// <summary>
        /// Used only by ListSubscriptions, to attach Azure details to each subscription row.
        /// </summary>
        private readonly MicrosoftAzureServiceClient microsoftAzureServiceClient;
        public Office365SubscriptionsController()
        {
            this.office365SubscriptionsServiceClient = new Office365SubscriptionsServiceClient();
            this.microsoftAzureServiceClient = new MicrosoftAzureServiceClient();
        }

        [LayoutInjecter(Common.Enums.Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            var subscriptions = this.office365SubscriptionsServiceClient.GetSubscriptions(organizationId);
            var accessInfo = new N.AccessInfo() { OrganizationId = organizationId };
            // The access info is stored as a JSON string so the view can embed it directly.
            ViewBag.AccessInfo = Newtonsoft.Json.JsonConvert.SerializeObject(accessInfo);
            ViewBag.Organization = new { Name = organizationName };
            // The first render always sorts by Name ascending with CloudId 0; later sorting and
            // searching go through ListSubscriptions.
            var listingModel = new Office365SubscriptionSearchModel { Subscriptions = subscriptions, SortColumn = SortColumn.Name, OrganizationId = organizationId, SortOrder = SortOrder.Ascending, CloudId = 0 };
            return View("Index", listingModel);
        }

        public PartialViewResult ListSubscriptions(Office365SubscriptionSearchModel searchModel)
        {
            var subscriptions = this.office365SubscriptionsServiceClient.GetSubscriptions(searchModel.OrganizationId);
            // The keyword is a case-insensitive prefix match on Name under the current culture, so
            // "sal" matches "Sales Team" but not "Resale". A blank or whitespace keyword skips
            // filtering.
            if (!string.IsNullOrWhiteSpace(searchModel.Keyword))
                subscriptions = subscriptions.Where(subscription => subscription.Name.StartsWith(searchModel.Keyword, StringComparison.CurrentCultureIgnoreCase)).AsEnumerable();
            List<Office365SubscriptionModel> subscriptionModels = new List<Office365SubscriptionModel>();
            foreach (var item in subscriptions)
            {
                // Makes one Azure lookup per remaining subscription, so the cost of the request
                // grows with the number of subscriptions.
                var azureInfos = this.microsoftAzureServiceClient.GetAzureInfos(item.SubscriptionId);
                Office365SubscriptionModel office365SubscriptionmModel = new Office365SubscriptionModel { SubscriptionInfo = item, SubscriptionId = item.SubscriptionId, AzureInfos = azureInfos.ToList() };
                subscriptionModels.Add(office365SubscriptionmModel);
            }
            #region SearchingSorting Conditions
            IEnumerable<Office365SubscriptionModel> sortedSubscriptionModels = subscriptionModels;
            // Any SortOrder other than Descending sorts ascending.
            bool isDescendingOrder = searchModel.SortOrder == SortOrder.Descending ? true : false;

            switch (searchModel.SortColumn)
            {
                // The Name column sorts by DisplayName, while the keyword filter above matches on
                // Name.
                case SortColumn.Name:
                    sortedSubscriptionModels = OrderByExtension.OrderBy(subscriptionModels, item => item.SubscriptionInfo.DisplayName, isDescendingOrder).ToList();
                    break;
                case SortColumn.SubscriptionId:
                    sortedSubscriptionModels = OrderByExtension.OrderBy(subscriptionModels, item => item.SubscriptionInfo.SubscriptionId, isDescendingOrder).ToList();
                    break;
                case SortColumn.CreatedOn:
                    sortedSubscriptionModels = OrderByExtension.OrderBy(subscriptionModels, item => item.SubscriptionInfo.CreatedOn, isDescendingOrder).ToList();
                    break;
                // An unknown sort column keeps the order in which the service returned the
                // subscriptions.
                default:
                    break;

            }
            #endregion
            // Subscriptions holds the filtered but unsorted service list, and
            // Office365Subscriptions holds the sorted rows that include Azure details.
            var listingModel = new Office365SubscriptionSearchModel { Subscriptions = subscriptions, Office365Subscriptions = sortedSubscriptionModels.ToList(), OrganizationId = searchModel.OrganizationId, SortColumn = searchModel.SortColumn, SortOrder = searchModel.SortOrder };

            return PartialView("_Subscriptions", listingModel);
        }


        [LayoutInjecter(Common.Enums.Layouts.Detail)]

        public ViewResult AddSubscription(int organizationId)
        {
            var model = new SubscriptionsModel();
            // Only OrganizationId is pre-filled, so the form opens blank for that organization.
            model.SubscriptionInfo = new V.Office365SubscriptionsModel();
            model.SubscriptionInfo.OrganizationId = organizationId;
            return View("Subscription", model);
        }

        [HttpPost]
        public ActionResult AddSubscription(SubscriptionsModel model)
        {
            if (this.ModelState.IsValid)
            {
                AddSubscriptionRequest request = new AddSubscriptionRequest();
                request.Subscription = model.SubscriptionInfo;
                // Audit details come from the current AccessInfo, so the service records who made
                // the change.
                request.AuditInfo = Common.Helpers.AuditHelper.PopulateAuditInfo(this.AccessInfo);
                var response = this.office365SubscriptionsServiceClient.AddSubscription(request, this.Token);
                TempData["Message"] = response.Message;
                TempData["Status"] = response.Status;
                // On failure the code falls through and redisplays the form, and TempData still
                // carries the service's message.
                if (response.Status == C.ActionStatus.Successful)
                {
                    // A fresh GUID in the key makes each insert a separate cache entry, so
                    // repeated adds never overwrite one another.
                    HttpContext.Cache.Insert("Office365InfoAddedReceivedByWebPortal_" + Guid.NewGuid().ToString(), model.SubscriptionInfo);
                    // OrganizationName is taken from the posted model, because Index needs it for
                    // its heading.
                    return RedirectToAction("Index", new { organizationId = request.Subscription.OrganizationId, organizationName = request.Subscription.OrganizationName, isDetailVisible = true });
                }
            }
            // Under MVC naming rules, View(model) looks for a view named AddSubscription, whereas
            // EditSubscription names the Subscription view explicitly.
            return View(model);
        }

        [LayoutInjecter(Common.Enums.Layouts.Detail)]
        public ActionResult EditSubscription(int subscriptionId, int organizationId = 0)
        {
            var subscription = this.office365SubscriptionsServiceClient.GetSubscription(subscriptionId);
            var subscriptionModel = new SubscriptionsModel();
            subscriptionModel.SubscriptionInfo = subscription;
            // A SubscriptionId of zero or less counts as not found and shows the shared error
            // view.
            if (subscription.SubscriptionId <= 0)
                return View("~/Views/Error/ResourceNotFound.cshtml");
            subscriptionModel.SubscriptionId = subscription.SubscriptionId;
            return View("Subscription", subscriptionModel);
        }

        [HttpPost]
        public ActionResult EditSubscription(SubscriptionModel model)
        {
            // The extra model error is added only when the model is already invalid, so the block
            // below is skipped in that case.
            if (!ModelState.IsValid)
            { ModelState.AddModelError("", "Enter a value for subscriptionId"); }

            if (this.ModelState.IsValid)
            {
                EditSubscriptionRequest request = new EditSubscriptionRequest();
                request.Subscription = model.SubscriptionInfo;
                // The top-level SubscriptionId replaces whatever id was posted inside
                // SubscriptionInfo.
                request.Subscription.SubscriptionId = model.SubscriptionId;
                request.AuditInfo = Common.Helpers.AuditHelper.PopulateAuditInfo(this.AccessInfo);
                var response = this.office365SubscriptionsServiceClient.EditSubscription(request, this.Token);
                TempData["Message"] = response.Message;
                TempData["Status"] = response.Status;

                if (response.Status == C.ActionStatus.Successful)
                {
                    HttpContext.Cache.Insert("Office365InfoEditedReceivedByWebPortal_" + Guid.NewGuid().ToString(), model.SubscriptionInfo);
                    return RedirectToAction("Index", new { organizationId = request.Subscription.OrganizationId, organizationName = request.Subscription.OrganizationName, isDetailVisible = true });
                }
            }

            return View("Subscription", model);
        }

        public ActionResult ChangeActivationStatus(int subscriptionId, bool activate)
        {
            EditSubscriptionRequest request = new EditSubscriptionRequest();
            // Only the id and status are set on the request; no other subscription field is filled
            // in.
            request.Subscription = new Office365SubscriptionsModel { SubscriptionId = subscriptionId, Status = activate ? Status.Active : Status.InActive };
            request.AuditInfo = Common.Helpers.AuditHelper.PopulateAuditInfo(this.AccessInfo);
            // The service response is ignored, and "1" is returned whatever the outcome.
            office365SubscriptionsServiceClient.EditSubscription(request, Token);
            return Content("1");
        }

    }
}
