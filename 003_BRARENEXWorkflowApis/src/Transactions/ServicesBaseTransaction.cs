namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Collections.Generic;
    using Interfaces;
    using Models.Notification;
    using Models.QueuedOperation;

    /// <summary>
    /// The two transaction properties are settable from outside and are never read by the methods
    /// below.
    /// </summary>
    public class ServicesBaseTransaction : TransactionBase
    {
        /// <summary>
        ///     Gets or sets the queued operation transaction.
        /// </summary>
        /// <value>
        ///     The queued operation transaction.
        /// </value>
        public IQueuedOperationTransaction queuedOperationTransaction { get; set; }

        /// <summary>
        ///     Gets or sets the notification transaction.
        /// </summary>
        /// <value>
        ///     The notification transaction.
        /// </value>
        public INotificationTransaction notificationTransaction { get; set; }

        /// <summary>
        /// The unit of work the transaction holds for its lifetime (saved by UnitOfWork.SaveChanges()).
        /// </summary>
        protected BRARENEX.DAL.Core.UnitOfWork UnitOfWork => _uow;

        /// <summary>
        ///     Gets the all queued operations.
        /// </summary>
        /// <param name="searchFlag">The search flag.</param>
        public QueuedOperationsDto GetAllQueuedOperations(string searchFlag)
        {
            // Always returns null whatever the search flag, including a null or empty flag.
            return null;
        }

        /// <summary>
        ///     Updates the queued operation.
        /// </summary>
        /// <param name="queuedOperationId">The queued operation identifier.</param>
        /// <param name="searchFlag">The search flag.</param>
        /// <param name="operationStatus">The operation status.</param>
        public bool UpdateQueuedOperation(int queuedOperationId,
            string searchFlag,
            string operationStatus)
        {
            // Always returns true, so the result can't show whether the id matched a queued
            // operation or the status changed.
            return true;
        }

        /// <summary>
        ///     Adds the notification.
        /// </summary>
        /// <param name="ownerId">The owner identifier.</param>
        /// <param name="notificationType">Type of the notification.</param>
        /// <param name="title">The title.</param>
        /// <param name="referenceUrl">The reference URL.</param>
        /// <param name="isread">if set to <c>true</c> [isread].</param>
        /// <param name="detail">The detail.</param>
        /// <param name="reportXml">The report XML.</param>
        public bool AddNotification(int ownerId, string notificationType, string title, string referenceUrl,
            bool isread, List<DetailKeyValuePairDto> detail, string reportXml = "")
        {
            // Always returns true, whatever the owner id, the detail list (null or empty), or the
            // report XML. Callers leaving out reportXml pass an empty string, not null.
            return true;
        }
    }
}
