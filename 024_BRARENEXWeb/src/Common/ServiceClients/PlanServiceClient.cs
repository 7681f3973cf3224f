namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Models.Plan;
    using BRARENEX.Web.Models.Shared;

    #endregion

    /// <summary>
    /// Client for hosting plans. Every method always returns null, including those typed to return
    /// a plan or list.
    /// </summary>
    public class PlanServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Unlike the update and delete methods, this returns a PlanModel rather than a
        /// StatusModel, and that result is always null.
        /// </summary>
        public PlanModel AddPlan(PlanModel planDetail)
        {
            return null;
        }

        /// <summary>
        /// updateType defaults to an empty string. Neither it nor the plan detail affects the null
        /// result.
        /// </summary>
        public StatusModel UpdatePlan(PlanModel planDetail, string updateType = "")
        {
            return null;
        }

        public StatusModel DeletePlan(int planId)
        {
            return null;
        }

        public PlanModel GetPlanDetail(int planId)
        {
            return null;
        }

        public PlansModel GetAllPlans(PlanSearchModel searchDetail)
        {
            return null;
        }

        public PlansStatsModel GetAllStats()
        {
            return null;
        }

        /// <summary>
        /// The search model is not read, so a null searchModel gives the same null result as any
        /// other.
        /// </summary>
        public PlansStatsListModel GetAllStatsUserList(BRARENEX.Web.Models.Reports.ReportsSearchModel searchModel)
        {
            return null;
        }

        /// <summary>
        /// A null StatusModel is returned for every name, including null or empty ones. Callers
        /// must not read it as available or taken.
        /// </summary>
        public StatusModel IsPlanNameAvailable(string planName)
        {
            return null;
        }

        /// <summary>
        /// selectedPlans is taken as one string and is not parsed here.
        /// </summary>
        public StatusModel SaveImportPlan(string selectedPlans)
        {
            return null;
        }
        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Internal lookup used within the web layer. It returns null for every id, as
        /// GetPlanDetail does.
        /// </summary>
        internal PlanModel GetPlan(int planId)
        {
            return null;
        }

        #endregion Internal Methods
    }
}
