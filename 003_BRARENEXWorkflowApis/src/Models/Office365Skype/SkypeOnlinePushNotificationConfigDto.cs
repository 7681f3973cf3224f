using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// Each push service has its own flag, and an omitted flag binds as false, which reads as
    /// disabled. OrganizationId defaults to zero when absent.
    /// </summary>
    public class SkypeOnlinePushNotificationConfigDto : StatusDto
    {
        /* UPDATE the consumers of this endpoint when updating these values or adding properties to be in sync */

        /// <summary>
        /// This is the tenant id of the organization
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Indicates whether the service is enabled.
        /// </summary>
        public bool EnableApplePushNotificationService { get; set; }

        /// <summary>
        /// Indicates whether the service is enabled.
        /// </summary>
        public bool EnableMicrosoftPushNotificationService { get; set; }

        /// <summary>
        /// The notification settings kept for the organization: call invitations, and the emails of
        /// missed messages, meetings and calls with their texts.
        /// </summary>
        public bool CallInvitationsEnabled { get; set; }

        public bool MissedMessageEmailsEnabled { get; set; }

        public string MissedMessageEmailsText { get; set; }

        public bool MissedMeetingEmailsEnabled { get; set; }

        public string MissedMeetingEmailsText { get; set; }

        public bool MissedCallEmailsEnabled { get; set; }

        public string MissedCallEmailsText { get; set; }

        /// <summary>
        /// The user who changes the settings.
        /// </summary>
        public int ModifiedByUserId { get; set; }
    }
}
