using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Forwarding settings for one mailbox, where MailboxForwardAddress is only meaningful for some
    /// ForwardType values.
    /// </summary>
    public class ExchangeMailboxForwardingDto : StatusDto
    {
        public int MailboxId { get; set; }
        /// <summary>
        /// Name of forwarding mailbox
        /// </summary>
        public string ForwardingUserOrgName { get; set; }

        public string UserIdentity { get; set; }

        public string ForwardType { get; set; }
        /// <summary>
        /// if type is internal
        /// </summary>
        public string MailboxForwardAddress { get; set; }
        /// <summary>
        /// True, if mail is kept in the mailbox as well as forwarded
        /// </summary>
        public bool DeliverToMailboxAndForward { get; set; }

        /// <summary>
        /// Where the mail is forwarded: a recipient of the organization (its alias or address) or an
        /// outside SMTP address.
        /// </summary>
        public string Alias { get; set; }
        public string ForwardingAddress { get; set; }
        public string ForwardingSmtpAddress { get; set; }

        /// <summary>
        /// The mailbox's id and the recipient it forwards to.
        /// </summary>
        public int Id { get; set; }
        public ExchangeRecipientDto ExchangeRecipients { get; set; }
    }
}
