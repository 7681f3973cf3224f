namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Consumed resources to sold plan transaction; its class exposes no public
    /// members, so the contract declares none.
    /// </summary>
    public interface IConsumedRes2SoldPlanTransaction
    {
    }
}
