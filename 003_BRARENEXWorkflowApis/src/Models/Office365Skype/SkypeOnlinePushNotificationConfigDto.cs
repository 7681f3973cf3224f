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
    }
}
