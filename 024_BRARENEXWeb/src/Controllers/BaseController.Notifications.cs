using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The notifications an action leaves for the _Notification partial (ViewData "Notifications") and,
    /// where asked, for the page that follows a redirect (the page's alert).
    /// </summary>
    public partial class BaseController
    {
        #region Notifications

        /// <summary>
        /// The notifications the action is preparing (those still in it are shown by _Notification).
        /// </summary>
        protected List<Notification> Noticifications
        {
            get
            {
                if (!ViewData.ContainsKey("Noticifications"))
                {
                    ViewData["Noticifications"] = new List<Notification>();
                }
                return ViewData["Noticifications"] as List<Notification>;
            }
            set { ViewData["Noticifications"] = value; }
        }

        /// <summary>
        /// The signed-in user's id, as the service clients are handed it.
        /// </summary>
        protected int LoggedInUserId => CurrentUserId;

        /// <summary>
        /// Shows the notifications as a success; kept for the next page too when the action redirects.
        /// </summary>
        protected void SuccessNotification(IEnumerable<Notification> notifications, bool keepForNextPage = false)
        {
            var shown = Show(notifications);
            if (keepForNextPage && shown.Any())
            {
                Success(string.Join(" ", shown.Select(n => n.Message)));
            }
        }

        /// <summary>
        /// Shows the notifications as a failure (the page's alert too); with none, the general error message.
        /// </summary>
        protected void ErrorNotification(IEnumerable<Notification> notifications)
        {
            var shown = Show(notifications ?? Enumerable.Empty<Notification>());
            if (!shown.Any())
            {
                shown = Show(new[] { NotificationHelper.PrepareNotification(false, false) });
            }
            Error(string.Join(" ", shown.Select(n => n.Message)));
        }

        /// <summary>
        /// Adds copies of the notifications to those shown (ViewData "Notifications").
        /// </summary>
        private List<Notification> Show(IEnumerable<Notification> notifications)
        {
            var copies = notifications.Select(n => new Notification(n.Type, n.Message)).ToList();
            var shown = ViewData["Notifications"] as List<Notification> ?? new List<Notification>();
            shown.AddRange(copies);
            ViewData["Notifications"] = shown;
            return copies;
        }

        #endregion
    }
}
