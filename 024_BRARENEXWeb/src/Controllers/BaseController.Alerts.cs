using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The alert the next page shows (after a redirect) and the tab a tabbed page opens on.
    /// </summary>
    public partial class BaseController
    {
        #region Alerts

        protected void Success(string message, bool dismissable = false)
        {
            AddAlert(MessageType.Success, message, dismissable);
        }

        protected void Warning(string message, bool dismissable = false)
        {
            AddAlert(MessageType.Warning, message, dismissable);
        }

        protected void Error(string message, bool dismissable = false)
        {
            AddAlert(MessageType.Danger, message, dismissable);
        }

        /// <summary>
        /// Kept for the next page as SetAlertMessage keeps it; a dismissable alert has a close button.
        /// </summary>
        private void AddAlert(MessageType type, string message, bool dismissable)
        {
            TempData["AlertMessage"] = message;
            TempData["AlertType"] = type.ToString().ToLowerInvariant();
            TempData["AlertDismissable"] = dismissable;
        }

        #endregion

        #region Tabs

        /// <summary>
        /// The tab (its id) the page shows open, with its title.
        /// </summary>
        protected void SetActivationTabTitle(string tabId, string title)
        {
            ViewBag.ActiveTabId = tabId;
            ViewBag.ActiveTabTitle = title;
        }

        /// <summary>
        /// The tab of the page's header shown as the active one.
        /// </summary>
        protected void SetHeaderActiveTab(string tabId)
        {
            ViewBag.HeaderActiveTab = tabId;
        }

        /// <summary>
        /// The form (its id) whose content the page was asked for.
        /// </summary>
        protected void SetRequestContentFormId(string formId)
        {
            ViewBag.ContentFormId = formId;
        }

        /// <summary>
        /// The form id of the request the content was asked with (its "formId" value), kept for the view when
        /// none was set.
        /// </summary>
        protected void RetainViewDataFromContentRequest()
        {
            if (ViewBag.ContentFormId == null && Request != null && !string.IsNullOrEmpty(Request["formId"]))
                ViewBag.ContentFormId = Request["formId"];
        }

        #endregion
    }
}
