namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Consumed resources to sold plan transaction; the first commit's class exposes no public
    /// members, so the contract declares none.
    /// </summary>
    public interface IConsumedRes2SoldPlanTransaction
    {
    }
}
