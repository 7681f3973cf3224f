/*
 * Declares searching, adding, reading, marking as read and deleting notifications. Deletion takes
 * the acting API user's id first and the notification id second.
 */
using BRARENEX.Workflow.Apis.Models.Notification;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface INotificationTransaction
    {
        NotificationsDto ListAllNotifications(NotificationSearchDto searchDto);

        NotificationDto AddNotification(NotificationDto input);

        NotificationDto GetNotificationDetails(int notificationId);

        UpdateNotificationDto MarkAsReadNotification(UpdateNotificationDto input);

        StatusDto DeleteNotification(int apiUserId, int notificationId);
    }
}
