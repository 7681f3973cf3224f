#region Usings

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Plan;
using Newtonsoft.Json;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.User;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session state is read-only here, so these actions can read the session but not write to it,
    /// and concurrent requests from one user are not serialized.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class SoldPlanController : BaseController
    {
        #region private members

        private readonly SoldPlanServiceClient _soldPlanServiceClient;
        private readonly PlanServiceClient _planServiceClient;

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public SoldPlanController()
        {
            // Each controller instance creates its own service clients, so they live only for one
            // request.
            _soldPlanServiceClient = new SoldPlanServiceClient();
            _planServiceClient = new PlanServiceClient();
        }

        #endregion

        #region actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int planid = 0, bool hFlag = false, int userId = 0)
        {
            return View(new SoldPlanSearchModel { PlanId = planid, UserId = userId });
        }

        public PartialViewResult ListSoldPlans(SoldPlanSearchModel plan)
        {
            return PartialView("_ListSoldPlans", _soldPlanServiceClient.GetAllSoldPlans(plan));
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddSoldPlan(int planId = 0, string userName = "", int quantity = 1)
        {
            ViewBag.PlanDetails = _planServiceClient.GetPlan(planId) ?? new PlanModel();
            ViewBag.TaxRate = 0;
            return View(new SoldPlanModel { PlanId = planId, UserName = userName, Quantity = quantity, BillingDetails = new SoldPlanBillingDetailsModel() });
        }

        /// <summary>
        /// Sells the plan; a sale the back end refuses shows the form again with its reason (by
        /// the quantity for a quota the seller lacks, else by the user).
        /// </summary>
        [HttpPost]
        public ActionResult SaveSoldPlan([Bind(Include = "UserName,PlanId,Quantity,BillingDetails")] SoldPlanModel model)
        {
            // the form's recurring duration (its PlanRecurringDurationId) is the one the back end reads as RecurringDurationId
            if (model.BillingDetails != null && model.BillingDetails.PlanRecurringDurationId > 0)
            {
                model.BillingDetails.RecurringDurationId = model.BillingDetails.PlanRecurringDurationId;
            }
            var status = _soldPlanServiceClient.AddSoldPlan(model);
            if (status != null && status.IsSuccess && string.IsNullOrEmpty(status.ErrorCode))
            {
                // the form is sent by AJAX: the page goes on to the list (a script), not into the form
                return JsRedirectToAction(Url.Action("Index", new { planid = model.PlanId }));
            }

            ModelState.AddModelError(status != null && status.ErrorCode == "QuotaExceeded" ? "Quantity" : "UserName",
                status?.ErrorDesc ?? status?.ErrorCode ?? Localizer.T("sold-plans", "NotSold"));
            ViewBag.PlanDetails = _planServiceClient.GetPlan(model.PlanId) ?? new PlanModel();
            ViewBag.TaxRate = 0;
            model.BillingDetails = model.BillingDetails ?? new SoldPlanBillingDetailsModel();
            return View("AddSoldPlan", model);
        }

        public ActionResult DeleteSoldPlan(int soldPlanId)
        {
            _soldPlanServiceClient.DeleteSoldPlan(soldPlanId);
            return RedirectToAction("Index");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int soldplanId)
        {
            return View(_soldPlanServiceClient.GetSoldPlanDetail(soldplanId));
        }

        public ActionResult EnDisableSoldPlan(int soldPlanId, bool isDisabled)
        {
            _soldPlanServiceClient.UpdateSoldPlan(new SoldPlanModel { SoldPlanId = soldPlanId, IsDisabled = isDisabled });
            return RedirectToAction("GetDetails", new { soldplanId = soldPlanId });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSoldPlan(int soldPlanId)
        {
            return View(_soldPlanServiceClient.GetSoldPlanDetail(soldPlanId));
        }

        /// <summary>
        /// Writes the sold plan's quantity, recurring duration and discounts; a change the back end
        /// refuses shows the form again.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateSoldPlansBillingDetails(SoldPlanBillingDetailsModel model)
        {
            var status = _soldPlanServiceClient.UpdateSoldPlanBillingDetails(model);
            if (status != null && status.IsSuccess)
            {
                return RedirectToAction("GetDetails", new { soldplanId = model.SoldPlanId });
            }

            ModelState.AddModelError("BillingDetails.Quantity", Localizer.T("sold-plans", "NotUpdated"));
            return View("EditSoldPlan", _soldPlanServiceClient.GetSoldPlanDetail(model.SoldPlanId));
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult SwitchPlans(int soldPlanId)
        {
            return View(_soldPlanServiceClient.GetSoldPlanDetail(soldPlanId));
        }


        public PartialViewResult ListSwitchPlans(PlanSearchModel planSearch)
        {
            planSearch.IsImport = false;
            return PartialView("_ListSwitchPlans", _planServiceClient.GetAllPlans(planSearch));
        }

        /// <summary>
        /// Moves the sold plan with the id soldPlanId onto the plan with the id planId.
        /// </summary>
        public ActionResult SwitchPlan(int planId, int soldPlanId)
        {
            _soldPlanServiceClient.SwitchPlan(soldPlanId, planId);
            return RedirectToAction("GetDetails", new { soldplanId = soldPlanId });
        }

        #endregion
    }
}
