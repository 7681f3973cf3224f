using System;

namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// The Skype Online push notification settings of an Office 365 organization: call invitations
    /// and the emails of missed messages, meetings and calls, each with its text.
    /// </summary>
    public class SkypeOnlineNotificationSetting
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public bool CallInvitationsEnabled { get; set; }

        public bool MissedMessageEmailsEnabled { get; set; }

        public string MissedMessageEmailsText { get; set; }

        public bool MissedMeetingEmailsEnabled { get; set; }

        public string MissedMeetingEmailsText { get; set; }

        public bool MissedCallEmailsEnabled { get; set; }

        public string MissedCallEmailsText { get; set; }

        /// <summary>
        /// The push notification services the tenant was given (the organization's push notification page).
        /// </summary>
        public bool EnableApplePushNotificationService { get; set; }

        public bool EnableMicrosoftPushNotificationService { get; set; }

        public int ModifiedByUserId { get; set; }

        public DateTime ModifiedDate { get; set; }
    }
}
