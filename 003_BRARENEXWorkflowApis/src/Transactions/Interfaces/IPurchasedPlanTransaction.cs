using BRARENEX.Workflow.Apis.Models.Plan;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Purchased plan lookup.
    /// </summary>
    public interface IPurchasedPlanTransaction
    {
        /// <summary>
        /// Returns sold plans matching the search.
        /// </summary>
        SoldPlansDto GetPurchasedPlanDetails(PurchasedPlanSearchDto purchasedPlan);

        /// <summary>
        /// Returns the plans the user may buy.
        /// </summary>
        PlansDto GetPlansToPurchase(int userId, PlanSearchDto searchDetails);
    }
}
