/*
 * Calls the back end's notification routes and returns each response's deserialized body
 * (GenericResult) without checking its status code. None of the calls names a database, and each
 * is independent of the others.
 */
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.Notification;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class NotificationServiceClient : ServiceClientBase
    {
        public NotificationsModel ListAllNotifications(NotificationSearchModel model)
        {
            // The search model is posted as the body rather than sent as query values.
            var result = PostResponse<NotificationsModel>(GetControllerAction<NotificationController>(a => a.List()), model);
            return result.GenericResult;
        }

        public NotificationModel UpdateNotification()
        {
            var result = GetResponse<NotificationModel>(GetControllerAction<NotificationController>(a => a.UpdateNotification()));
            return result.GenericResult;
        }

        public StatusModel DeleteNotification(int notificationId)
        {
            // Deletion is requested with a GET, and the id is sent as the notificationId query
            // value, the same way the detail lookup sends it.
            var result = GetResponse<StatusModel>(string.Format("{0}?notificationId={1}", GetControllerAction<NotificationController>(a => a.Delete()), notificationId));
            return result.GenericResult;
        }

        public NotificationModel GetNotificationDetail(int notificationId)
        {
            var result = GetResponse<NotificationModel>(string.Format("{0}?notificationId={1}", GetControllerAction<NotificationController>(a => a.GetDetails()), notificationId));
            return result.GenericResult;
        }
    }
}
