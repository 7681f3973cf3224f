namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Models.Plan;
    using BRARENEX.Web.Models.Shared;

    #endregion References

    /// <summary>
    /// Client for plans sold to customers. Every method here always returns null, so callers must
    /// treat a null result as the only outcome.
    /// </summary>
    public class SoldPlanServiceClient : ServiceClientBase
    {
        #region Public Methods

        public StatusModel AddSoldPlan(SoldPlanModel planDetail)
        {
            // The plan detail is not read, so an empty or invalid model still yields null rather
            // than an error.
            return null;
        }

        public StatusModel UpdateSoldPlan(SoldPlanModel planDetail)
        {
            return null;
        }

        public StatusModel DeleteSoldPlan(int planId)
        {
            return null;
        }

        public SoldPlanModel GetSoldPlanDetail(int planId)
        {
            return null;
        }

        public SoldPlansModel GetAllSoldPlans(SoldPlanSearchModel planDetail)
        {
            return null;
        }

        /// <summary>
        /// Both identifiers are ignored. Equal or non-positive ids give the same null result.
        /// </summary>
        public StatusModel SwitchPlan(int soldPlanId, int switchToPlanId)
        {
            return null;
        }

        /// <summary>
        /// Billing details are not validated here, so the caller keeps any checks it needs.
        /// </summary>
        public StatusModel UpdateSoldPlanBillingDetails(SoldPlanBillingDetailsModel planDetail)
        {
            return null;
        }
        #endregion Public Methods
    }
}
