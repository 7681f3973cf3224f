/*
 * Holds a mail contact's accepted-sender data: an IsAllSender flag, sender addresses both as plain
 * strings and as ExchangeRecipientModel items, and an Operation with SmtpAddress and MailContactId
 * naming one address to add or remove.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class MailContactAcceptedSenderModel : TemplateModel
    {
        public int ExchangeMailContactId { get; set; }

        public string DisplayName { get; set; }

        public bool IsAllSender { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// This list and ExchangeRecipients are independent, and nothing here keeps them in step.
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
