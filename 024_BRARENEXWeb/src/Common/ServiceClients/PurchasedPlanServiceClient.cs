#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Web.Models.Plan;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Wrapper for the PurchasedPlan API. Lookups by id use GET with a query string; listing and
    /// purchase send the model as a POST body.
    /// </summary>
    public class PurchasedPlanServiceClient : ServiceClientBase
    {
        #region Purchased Plans

        public SoldPlansModel GetAllSoldPlans(PurchasedPlanModel userDetail)
        {
            var _url = BaseUri + "api/PurchasedPlan/GetAllSoldPlans";
            return Post<PurchasedPlanModel, SoldPlansModel>(_url, userDetail);
        }

        public SoldPlanModel GetPurchasedPlanDetail(int soldPlanId)
        {
            var _url = BaseUri + "api/PurchasedPlan/GetPurchasedPlanDetail?soldPlanId=" + soldPlanId;
            return Get< SoldPlanModel>(_url);
        }

        /// <summary>
        /// The result comes back as a StatusModel, so callers must check it rather than assume the
        /// purchase went through.
        /// </summary>
        public StatusModel PurchaseNow(PurchasedPlanModel planModel)
        {
            var _url = BaseUri + "api/PurchasedPlan/PurchaseNow";
            return Post<PurchasedPlanModel, StatusModel>(_url, planModel);
        }

        #endregion
    }
}

#pragma warning restore 1591
