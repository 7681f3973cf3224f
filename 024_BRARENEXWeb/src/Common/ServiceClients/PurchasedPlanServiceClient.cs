#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Web.Models.Plan;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Wrapper for the PurchasedPlan API (prefix "purchased-plans"): the lists and lookups are GETs with
    /// a query string; a purchase sends the model as a POST body.
    /// </summary>
    public class PurchasedPlanServiceClient : ServiceClientBase
    {
        #region Purchased Plans

        public SoldPlansModel GetAllSoldPlans(PurchasedPlanModel userDetail)
        {
            var _url = BaseUri + "purchased-plans?PlanName=" + System.Uri.EscapeDataString(userDetail.PlanName ?? string.Empty)
                       + "&CurrentPage=" + userDetail.CurrentPage + "&PageSize=" + userDetail.PageSize;
            return Get<SoldPlansModel>(_url);
        }

        public SoldPlanModel GetPurchasedPlanDetail(int soldPlanId)
        {
            var _url = BaseUri + "purchased-plans/" + soldPlanId;
            return Get< SoldPlanModel>(_url);
        }

        /// <summary>
        /// The plans the signed-in user may buy.
        /// </summary>
        public PlansModel GetPlansToPurchase(PlanSearchModel searchDetail)
        {
            var _url = BaseUri + "purchased-plans/plans?DisplayName=" + System.Uri.EscapeDataString(searchDetail.DisplayName ?? string.Empty)
                       + "&CurrentPage=" + searchDetail.CurrentPage + "&PageSize=" + searchDetail.PageSize;
            return Get<PlansModel>(_url);
        }

        /// <summary>
        /// The result comes back as a StatusModel (the sold plan when it went through), so callers
        /// must check it rather than assume the purchase went through.
        /// </summary>
        public SoldPlanModel PurchaseNow(PurchasedPlanModel planModel)
        {
            var _url = BaseUri + "purchased-plans";
            return Post<PurchasedPlanModel, SoldPlanModel>(_url, planModel);
        }

        #endregion
    }
}

#pragma warning restore 1591
