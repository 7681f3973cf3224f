using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// The flags are non-nullable bools, so a payload that omits one binds as false and an update
    /// would switch that setting off. OrganizationId is an int and defaults to zero when absent.
    /// </summary>
    public class SkypeOnlinePrivacyConfigDto : StatusDto
    {
        /* UPDATE the consumers of this endpoint when updating these values or adding properties to be in sync */

        /// <summary>
        /// This is the tenant id of the organization
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// EnablePrivacyMode:  represents if presence privacy mode is enabled/disabled.
        /// </summary>
        public bool EnablePrivacyMode { get; set; }

        /// <summary>
        /// AutoInitiateContacts:  whether or not to automatically set up the Instant
        /// Messaging conversation
        /// </summary>
        public bool AutoInitiateContacts { get; set; }

        /// <summary>
        /// Publish whether the user's location data is shared with clients, by default.
        /// </summary>
        public bool PublishLocationDataDefault { get; set; }

        /// <summary>
        /// Publish the photo for the user by default.
        /// </summary>
        public bool DisplayPublishedPhotoDefault { get; set; }

        /// <summary>
        /// The messaging and file transfer settings kept for the organization.
        /// </summary>
        public bool GuestMessagingEnabled { get; set; }

        public bool ExternalMessagingEnabled { get; set; }

        public bool PublicMessagingEnabled { get; set; }

        public bool FileTransferEnabled { get; set; }

        public bool ExternalFileTransferEnabled { get; set; }

        public bool MarkReadReceiptEnabled { get; set; }

        /// <summary>
        /// The user who changes the settings.
        /// </summary>
        public int ModifiedByUserId { get; set; }
    }
}
