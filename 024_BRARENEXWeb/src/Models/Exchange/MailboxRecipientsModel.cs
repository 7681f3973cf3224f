using System.Collections.Generic;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The recipients a public folder's senders and forwarding pages pick from: the folder (with its
    /// senders and forwarding), the organization's mailboxes, and the folder's accepted and rejected senders.
    /// </summary>
    public class MailboxRecipientsModel
    {
        public ExchangePublicFolderModel ExchangePublicFolderModel { get; set; }

        /// <summary>The organization's mailboxes, as recipients.</summary>
        public List<MailboxRecipient> MailboxRecipients { get; set; }

        /// <summary>The folder's accepted senders, then its rejected senders.</summary>
        public List<ExchangeRecipientsModel> RecipientsModel { get; set; }

        /// <summary>The organization's mailboxes, as recipients (the mailbox pickers' list).</summary>
        public List<MailboxRecipient> ExchangeMailboxes { get; set; }
    }
}
