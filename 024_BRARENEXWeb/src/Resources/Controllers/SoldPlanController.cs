namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's sold plans (SoldPlanController, prefix "sold-plans"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class SoldPlanController
    {
        public const string AddSoldPlan = "sold-plans";
        public const string UpdateSoldPlan = "sold-plans/{soldPlanId}";
        public const string DeleteSoldPlan = "sold-plans/{soldPlanId}";
        public const string GetSoldPlanDetails = "sold-plans/{soldPlanId}";
        public const string GetAllSoldPlans = "sold-plans";
        public const string SwitchPlan = "sold-plans/{soldPlanId}/switch/{planId}";
        public const string UpdateSoldPlanBillingDetails = "sold-plans/billingdetail/{soldPlanId}";
    }
}
