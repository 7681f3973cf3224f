namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's notifications (NotificationsController, prefix "notifications"),
    /// read through GetControllerAction: each method gives the route of one action. The back end
    /// lists with GET, marks as read with PUT, deletes with DELETE and gives one notification at
    /// "notifications/{notificationId}".
    /// </summary>
    public class NotificationController
    {
        public string List()
        {
            return "notifications";
        }

        public string UpdateNotification()
        {
            return "notifications";
        }

        public string Delete()
        {
            return "notifications";
        }

        public string GetDetails()
        {
            return "notifications";
        }
    }
}
