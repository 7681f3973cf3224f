using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IQueuedOperationTransaction
    {
        /// <summary>
        /// Sets a queued operation's status and what is known of its outcome.
        /// </summary>
        StatusDto UpdateQueuedOperationStatus(int queuedOperationId, string operationStatus, string errorDetail);
    }
}
