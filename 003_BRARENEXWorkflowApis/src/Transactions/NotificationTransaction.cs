using BRARENEX.Workflow.Apis.Models.Notification;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Every operation here always returns null and ignores its arguments, so callers must
    /// null-check each result.
    /// </summary>
    public class NotificationTransaction : TransactionBase, INotificationTransaction
    {
        public NotificationsDto ListAllNotifications(NotificationSearchDto searchDto)
        {
            return null;
        }

        public NotificationDto AddNotification(NotificationDto input)
        {
            return null;
        }

        public NotificationDto GetNotificationDetails(int notificationId)
        {
            return null;
        }

        public UpdateNotificationDto MarkAsReadNotification(UpdateNotificationDto input)
        {
            return null;
        }

        /// <summary>
        /// Neither id is read, and the returned status is always null rather than a failure status.
        /// </summary>
        public StatusDto DeleteNotification(int apiUserId, int notificationId)
        {
            return null;
        }
    }
}
