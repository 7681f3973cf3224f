using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class O365SubscriptionTransaction : Office365BaseTransaction, IO365SubscriptionTransaction
    {
        #region Services

        /// <summary>
        /// Must be set before any service method runs, because every provider call in this class
        /// goes through it.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        #endregion
    }
}
