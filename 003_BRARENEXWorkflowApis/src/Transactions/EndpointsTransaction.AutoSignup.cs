namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        public void InheritCaller(TransactionBase caller)
        {
            Mapper = caller.Mapper;
        }
    }
}
