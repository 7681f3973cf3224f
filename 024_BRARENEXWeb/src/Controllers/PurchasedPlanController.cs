#region Using Namespaces
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Shared;
#endregion

namespace BRARENEX.Web.Controllers
{   
    /// <summary>
    /// The plans the signed-in user bought, and the store of the plans its owner shows it: a plan
    /// bought is sold to the user unpaid, and paid through the payment form.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PurchasedPlanController : BaseController
    {
        #region Private Variables
        private readonly PurchasedPlanServiceClient _purchasedPlanServiceClient;
        private readonly PlanServiceClient _planServiceClient;
        #endregion

        #region Constructors

        public PurchasedPlanController()
        {
            _purchasedPlanServiceClient = new PurchasedPlanServiceClient();
            _planServiceClient = new PlanServiceClient();
        }

        #endregion

        #region Methods
        
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        public PartialViewResult ListPurchasedPlans(PurchasedPlanModel plan)
        {
            return PartialView("ListPurchasedPlans", _purchasedPlanServiceClient.GetAllSoldPlans(plan ?? new PurchasedPlanModel()) ?? new SoldPlansModel());
        }
        
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PurchasePlanDetails(int soldplanId)
        {
            return View("PurchasePlanDetails", _purchasedPlanServiceClient.GetPurchasedPlanDetail(soldplanId));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PurchaseAPlanDetails(int planId)
        {
            ViewBag.Plan = _planServiceClient.GetPlan(planId);
            return View("PurchaseAPlanDetails", new PurchasedPlanModel { PlanId = planId, Quantity = 1 });
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult PurchaseAPlanIndex()
        {
            return View("PurchaseAPlanIndex", new TemplateModel());
        }

        public PartialViewResult ListPurchaseAPlan(PlanSearchModel planSearchDetail)
        {
            return PartialView("ListPurchaseAPlan", _purchasedPlanServiceClient.GetPlansToPurchase(planSearchDetail ?? new PlanSearchModel()) ?? new PlansModel());
        }

        /// <summary>
        /// Buys the plan: the purchase is shown, unpaid, with the way to pay it; a purchase the back
        /// end refuses comes back to the plan with its reason.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PurchasePlan(PurchasedPlanModel model)
        {
            var result = _purchasedPlanServiceClient.PurchaseNow(model);
            if (result != null && string.IsNullOrEmpty(result.ErrorCode) && result.SoldPlanId > 0)
            {
                return RedirectToAction("PurchasePlanDetails", new { soldplanId = result.SoldPlanId });
            }
            ModelState.AddModelError("PlanId", (result == null ? null : result.ErrorDesc ?? result.ErrorCode) ?? Localizer.T("purchased-plans", "NotPurchased"));
            ViewBag.Plan = _planServiceClient.GetPlan(model.PlanId);
            return View("PurchaseAPlanDetails", model);
        }
        #endregion
    }
}
