using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARENEX.Web.Common.Enums.ControllerNotification;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// A notification for the next page the user sees (after a redirect), with links to go on from
    /// it: Create keeps it in the session until a page takes it (TakePending).
    /// </summary>
    public partial class Notification
    {
        private const string PendingKey = "PendingNotifications";

        public Notification()
        {
            Type = eNotifyMessage.Success.ToString();
        }

        /// <summary>
        /// The links the notification shows.
        /// </summary>
        public List<BreadCrumb> Links { get; } = new List<BreadCrumb>();

        public void AddLink(BreadCrumb link)
        {
            Links.Add(link);
        }

        /// <summary>
        /// Sets the message and keeps the notification for the next page.
        /// </summary>
        public void Create(string message)
        {
            Message = message;
            var session = HttpContext.Current?.Session;
            if (session == null)
                return;
            var pending = session[PendingKey] as List<Notification> ?? new List<Notification>();
            pending.Add(this);
            session[PendingKey] = pending;
        }

        /// <summary>
        /// The notifications kept for this page, taken out of the session.
        /// </summary>
        public static IList<Notification> TakePending()
        {
            var session = HttpContext.Current?.Session;
            var pending = session?[PendingKey] as List<Notification>;
            session?.Remove(PendingKey);
            return pending ?? new List<Notification>();
        }
    }

    /// <summary>
    /// A link of a notification or a page's trail: its title and where it goes.
    /// </summary>
    public class BreadCrumb
    {
        public string Title { get; set; }
        public string RedirectUrl { get; set; }
    }

    /// <summary>
    /// Notifications the cloud machine pages leave.
    /// </summary>
    public static class NotificationHandler
    {
        /// <summary>
        /// A failure notification with a link back to the list (the controller's action).
        /// </summary>
        public static void CreateNotificationWithListLink(string message, string controllerName, string actionName)
        {
            var notification = new Notification { Type = eNotifyMessage.Error.ToString() };
            notification.AddLink(new BreadCrumb { Title = controllerName, RedirectUrl = "/" + controllerName + "/" + actionName });
            notification.Create(message);
        }
    }
}
