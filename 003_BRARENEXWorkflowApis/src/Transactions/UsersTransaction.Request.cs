namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The request the user transaction serves, as the web host keeps it (see <see cref="RequestContext"/>).
    /// </summary>
    public partial class UsersTransaction
    {
        public string RequestedBy => RequestContext.RequestedBy;

        public int RequestedByUserId => RequestContext.RequestedByUserId;

        public string RequestedByClientId => RequestContext.RequestedByClientId;

        public string TransactionId => RequestContext.TransactionId;
    }
}
