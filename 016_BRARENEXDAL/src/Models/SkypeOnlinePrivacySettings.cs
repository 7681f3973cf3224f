using System;

namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// The Skype Online privacy (messaging and file transfer) settings of an Office 365 organization.
    /// </summary>
    public class SkypeOnlinePrivacySettings
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public bool GuestMessagingEnabled { get; set; }

        public bool ExternalMessagingEnabled { get; set; }

        public bool PublicMessagingEnabled { get; set; }

        public bool FileTransferEnabled { get; set; }

        public bool ExternalFileTransferEnabled { get; set; }

        public bool MarkReadReceiptEnabled { get; set; }

        /// <summary>
        /// The presence privacy settings the tenant was given (the organization's privacy page).
        /// </summary>
        public bool EnablePrivacyMode { get; set; }

        public bool AutoInitiateContacts { get; set; }

        public bool PublishLocationDataDefault { get; set; }

        public bool DisplayPublishedPhotoDefault { get; set; }

        public int ModifiedByUserId { get; set; }

        public DateTime ModifiedDate { get; set; }
    }
}
