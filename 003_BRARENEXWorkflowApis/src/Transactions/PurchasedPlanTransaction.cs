namespace BRARENEX.Workflow.Apis.Transactions
{
    using Models.Plan;
    using Transactions.Interfaces;

    /// <summary>
    ///     The purchased plan transaction.
    /// </summary>
    public class PurchasedPlanTransaction : TransactionBase, IPurchasedPlanTransaction
    {
        /// <summary>
        /// Always returns null whatever the search holds, so callers must handle a null result.
        /// </summary>
        public SoldPlansDto GetPurchasedPlanDetails(PurchasedPlanSearchDto purchasedPlan)
        {
            return null;
        }
    }
}
