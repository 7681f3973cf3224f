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
        /// The plans the user bought (sold to it), of the owner when one is given, whose name holds
        /// PlanName: the sold plans as the seller sees them.
        /// </summary>
        public SoldPlansDto GetPurchasedPlanDetails(PurchasedPlanSearchDto purchasedPlan)
        {
            return new SoldPlanTransaction().GetAllSoldPlans(new SoldPlanSearchDto
            {
                UserId = purchasedPlan.UserId,
                OwnerId = purchasedPlan.OwnerId,
                PlanName = purchasedPlan.PlanName,
                CurrentPage = purchasedPlan.CurrentPage,
                PageSize = purchasedPlan.PageSize
            });
        }
    }
}
