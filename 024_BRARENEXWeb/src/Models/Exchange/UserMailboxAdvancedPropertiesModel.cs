/*
 * Holds a mailbox's advanced settings as plain settable properties on top of the shared template
 * model, with no validation attributes or logic of its own.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Exchange
{
    public class UserMailboxAdvancedPropertiesModel : TemplateModel
    {
        /// <summary>
        /// As a non-nullable int, this is zero when never set.
        /// </summary>
        public int MailboxId { get; set; }

        public int CResourceId { get; set; }

        /// <summary>
        /// No unit or range is enforced here for any of the size limits.
        /// </summary>
        public int MailboxSize { get; set; }

        public int ProhibitSend { get; set; }

        public int WarnAt { get; set; }

        public int MaxIncomingMsgSize { get; set; }

        public int MaxOutgoingMsgSize { get; set; }

        /// <summary>
        /// Nothing in this class ties RetentionDays to IsRetentionDefault.
        /// </summary>
        public int RetentionDays { get; set; }

        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public string MailDomainName { get; set; }

        public bool IMAP { get; set; }

        public bool POP { get; set; }

        public bool MAPI { get; set; }

        public bool OWA { get; set; }

        public bool HideFromAddressBook { get; set; }

        public bool IsRetentionDefault { get; set; }

        public bool IsPermanentDelete { get; set; }

        public string OrganizationMSOLId { get; set; }

        public int MaximumRecipients { get; set; }
    }
}
