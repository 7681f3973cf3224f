namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's plans (PlanController, prefix "plans"). A {placeholder} is filled
    /// by the client's parameter of that name.
    /// </summary>
    public static class PlanController
    {
        public const string AddPlan = "plans";
        public const string UpdatePlan = "plans/{planId}";
        public const string DeletePlan = "plans/{planId}";
        public const string GetPlanDetails = "plans/{planId}";
        public const string GetAllPlans = "plans";
        public const string GetAllStats = "plans/stats";
        public const string GetAllStatsUserList = "plans/stats/{ownerId}";
        public const string IsPlanNameAvailable = "plans/plan-names/{planName}";
        public const string SaveImportPlan = "plans/import/{selectedPlans}";
        public const string CopyPlan = "plans/{planId}/copy";
    }
}
