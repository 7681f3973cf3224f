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

        /// <summary>
        /// The page's alerts as the Exchange pages raise them (kept as the alerts above).
        /// </summary>
        protected MessageAlerter _messageAlerter => new MessageAlerter(this);

        /// <summary>
        /// The widgets of a resource mailbox's settings page, read into this page's data.
        /// </summary>
        protected Common.Helpers.ResourceMailboxWidgets Widgets => new Common.Helpers.ResourceMailboxWidgets(ViewData);

        protected class MessageAlerter
        {
            private readonly BaseController _controller;

            public MessageAlerter(BaseController controller)
            {
                _controller = controller;
            }

            public void Alert(string message, PermissionActions action = PermissionActions.Information)
            {
                _controller.AddAlert(action == PermissionActions.Alert ? MessageType.Danger : MessageType.Information, message, true);
            }

            /// <summary>
            /// The messages of a refused form, as one alert.
            /// </summary>
            public void Alert(string[] messages)
            {
                Alert(string.Join(" ", messages), PermissionActions.Alert);
            }

            /// <summary>
            /// The back end's answer: its message, as a refusal when it failed.
            /// </summary>
            public void AlertServiceOutput(Models.Shared.StatusModel status)
            {
                var message = (status as Models.Shared.ServiceStatusModel)?.Message ?? status?.ErrorDesc ?? status?.ErrorCode;
                if (status == null || !status.IsSuccess)
                    Alert(message ?? BRARENEX.Common.Constants.MessageConstants.SAVE_FAILED, PermissionActions.Alert);
                else
                    _controller.Success(message ?? BRARENEX.Common.Constants.MessageConstants.SAVED, true);
            }

            public void ClearAlert()
            {
                _controller.TempData.Remove("AlertMessage");
                _controller.TempData.Remove("AlertType");
            }

            /// <summary>
            /// Whether no refusal is pending.
            /// </summary>
            public bool IsValid()
            {
                return _controller.GetStatusModel().IsSuccess;
            }
        }

        #endregion

        #region Localization

        /// <summary>
        /// The culture an organization's pages are shown in (the panel's).
        /// </summary>
        protected OrganizationLocalization GetOrganizationLocalization(int organizationId)
        {
            return new OrganizationLocalization { CutureCode = Common.ApplicationSetting.CurrentWebCulture.Name };
        }

        protected class OrganizationLocalization
        {
            public string CutureCode { get; set; }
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
