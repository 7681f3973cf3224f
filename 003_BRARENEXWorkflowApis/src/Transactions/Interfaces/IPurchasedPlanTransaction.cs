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
    }
}
