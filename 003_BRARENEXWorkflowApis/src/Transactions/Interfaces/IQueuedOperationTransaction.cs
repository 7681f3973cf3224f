using BRARENEX.Workflow.Apis.Models.QueuedOperation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Exposes methods to do Queued Operations transaction
    /// </summary>
    public partial interface IQueuedOperationTransaction
    {
        /// <summary>
        /// Adds the queued operation.
        /// </summary>
        /// <param name="queuedOperation">The queued operation.</param>
        /// <returns></returns>
        QueuedOperationDto AddQueuedOperation(QueuedOperationDto queuedOperation);

        /// <summary>
        /// Updates the queued operation.
        /// </summary>
        /// <param name="queuedOperation">The queued operation.</param>
        /// <returns></returns>
        StatusDto UpdateQueuedOperation(OperationsDto queuedOperation);

        /// <summary>
        /// Gets the queued operation details.
        /// </summary>
        /// <param name="queuedOperationId">The queued operation identifier.</param>
        /// <returns></returns>
        OperationsDto GetQueuedOperationDetails(int queuedOperationId);

        /// <summary>
        /// Gets all queued operations.
        /// </summary>
        /// <param name="profileSearch">The operation search.</param>
        /// <returns></returns>
        QueuedOperationsDto GetAllQueuedOperations(QueuedOperationSearchDto profileSearch);

        /// <summary>
        /// Deletes the queued operation.
        /// </summary>
        /// <param name="apiUserId">The API user identifier.</param>
        /// <param name="queuedOperationId">The queued operation identifier.</param>
        /// <returns></returns>
        StatusDto DeleteQueuedOperation(int apiUserId, int queuedOperationId);

        /// <summary>
        /// Determines whether [is user scheduled for advanced delete] [the specified user identifier].
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        StatusDto IsUserScheduledForAdvancedDelete(int userId);

        int StartQueuedOperation(int queuedOperationId);

        int CancelQueuedOperation(int queuedOperationId);
    }
}
