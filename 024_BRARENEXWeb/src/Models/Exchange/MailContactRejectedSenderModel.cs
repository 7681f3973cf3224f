/*
 * Mirrors the accepted-sender model member for member for a contact's rejected senders: an
 * IsAllSender flag, address strings and recipient models, and an Operation with SmtpAddress and
 * MailContactId naming one address to add or remove.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class MailContactRejectedSenderModel : TemplateModel
    {
        public int ExchangeMailContactId { get; set; }

        public string DisplayName { get; set; }

        public bool IsAllSender { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// Nothing here keeps this list and ExchangeRecipients in step.
        /// </summary>
        public IList<string> RecipientsAddresses { get; set; }

        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

        public string ExistingRecipients { get; set; }

        public string OrganizationMSOLId { get; set; }
    
        /// <summary>"add" or "remove" SmtpAddress of the contact's senders.</summary>
        public string Operation { get; set; }
        public int MailContactId { get; set; }
        public string SmtpAddress { get; set; }
    }
}
