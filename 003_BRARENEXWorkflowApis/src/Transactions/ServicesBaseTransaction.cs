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
        /// The container the transactions are resolved from.
        /// </summary>
        protected static Autofac.ILifetimeScope Container => BRARENEX.Workflow.Services.ServiceProvider.Container;

        /// <summary>
        /// Throws when an update changed nothing.
        /// </summary>
        protected static void IsUpdated(bool updated)
        {
            if (!updated) throw new System.InvalidOperationException("not-updated");
        }

        /// <summary>
        /// Throws when a delete removed nothing.
        /// </summary>
        protected static void IsDeleted(bool deleted)
        {
            if (!deleted) throw new System.InvalidOperationException("not-deleted");
        }

        /// <summary>
        /// The package level of the owner for a role: the platform (1 Hyper-V, 2 Amazon, 3 Azure) of the
        /// first server of that role the owner added, with its id; 0 when the owner has none.
        /// </summary>
        protected static int CheckPackageLevel(int ownerId, BRARENEX.Common.Constants.ServerRoles role, out int serverId)
        {
            using (var scope = new BRARENEX.DAL.Core.UnitOfWorkScope())
            {
                var server = System.Linq.Enumerable.FirstOrDefault(scope.Query<PackageServer>(
                    "SELECT r.serverid AS ServerId, COALESCE(r.platformname, s.platform, '') AS Platform FROM serverroles r JOIN servers s ON s.serverid = r.serverid WHERE r.roleid = @role AND s.createdby = @ownerId ORDER BY r.serverroleid LIMIT 1",
                    new { role = (int)role, ownerId }));
                serverId = server?.ServerId ?? 0;
                if (server == null) return 0;
                var platform = server.Platform.ToLowerInvariant();
                return platform.Contains("amazon") ? 2 : platform.Contains("azure") ? 3 : 1;
            }
        }

        private class PackageServer
        {
            public int ServerId { get; set; }
            public string Platform { get; set; }
        }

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
