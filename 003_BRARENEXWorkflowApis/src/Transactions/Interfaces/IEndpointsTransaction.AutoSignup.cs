namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// Takes on the context of the transaction that calls through these endpoints (its mapper).
        /// </summary>
        void InheritCaller(TransactionBase caller);
    }
}
