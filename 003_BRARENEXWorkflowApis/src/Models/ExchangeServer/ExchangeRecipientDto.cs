using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeRecipientDto
    {
        /// <summary>
        /// Model validation rejects a request without an address. Other fields fall back to
        /// defaults when absent.
        /// </summary>
        [Required]
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public string AutoMapping { get; set; }
        public int MailboxSize { get; set; }
        public int CResourceId { get; set; }

        /// <summary>
        /// The record of the recipient as a distribution list's member or administrator.
        /// </summary>
        public int DistributionListMemberId { get; set; }

        /// <summary>
        /// The recipient's user name and domain, and its row's id where it is kept in a list.
        /// </summary>
        public string UserName { get; set; }
        public string DomainName { get; set; }
        public int RecipientId { get; set; }

        /// <summary>
        /// The recipient's Exchange identity and primary SMTP address.
        /// </summary>
        public string UserHexguid { get; set; }
        public string PrimarySmtpAddress { get; set; }
    }
}
