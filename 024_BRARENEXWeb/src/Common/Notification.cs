using System.Collections.Generic;
using BRARENEX.Web.Common.Enums.ControllerNotification;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// One message a controller shows the user after an action (the _Notification partial), with
    /// its kind (an <see cref="eNotifyMessage"/> name).
    /// </summary>
    public partial class Notification
    {
        public Notification(string type, string message)
        {
            Type = type;
            Message = message;
        }

        public string Type { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Whether the message tells of a failure (an error or a warning).
        /// </summary>
        public bool IsError => Type == eNotifyMessage.Error.ToString() || Type == eNotifyMessage.Warning.ToString();
    }

    /// <summary>
    /// The notifications of a message.
    /// </summary>
    public static class NotificationMessage
    {
        /// <summary>
        /// The message as a list of one notification of the given kind.
        /// </summary>
        public static List<Notification> GetNotifyMessage(string message, eNotifyMessage type)
        {
            return new List<Notification> { new Notification(type.ToString(), message) };
        }
    }

    /// <summary>
    /// The notification of an action's outcome when the back end gave no message of its own.
    /// </summary>
    public static class NotificationHelper
    {
        /// <summary>
        /// The success or failure notification; a large report's failure says it may still be
        /// prepared.
        /// </summary>
        public static Notification PrepareNotification(bool isSuccess, bool isLargeReport)
        {
            if (isSuccess)
            {
                return new Notification(eNotifyMessage.Success.ToString(), Resources.Messages.Success);
            }

            return new Notification(isLargeReport ? eNotifyMessage.Warning.ToString() : eNotifyMessage.Error.ToString(),
                isLargeReport ? Localizer.T("notification", "LargeReportPending") : Resources.Messages.Error);
        }
    }
}
