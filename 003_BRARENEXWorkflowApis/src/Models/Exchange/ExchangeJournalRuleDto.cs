using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A journaling rule that copies mail to an archive mailbox. The mailbox, its password and its
    /// size are required when validated.
    /// </summary>
    public class ExchangeJournalRuleDto : StatusDto
    {
        public int JournalMailboxId { get; set; }

        [Required]
        public string JournalingMailbox { get; set; }

        [Required]
        public string JournalingMailboxPassword { get; set; }

        public string MailboxDatabase { get; set; }

        /// <summary>
        /// Both flags default to true, so an omitted value leaves the rule enabled.
        /// </summary>
        public bool EnableJournalRule { get; set; } = true;

        public bool IsEnabled { get; set; } = true;

        public string JournalAdmin { get; set; }

        public string JournalRuleName { get; set; }

        [Required]
        public string MailboxSize { get; set; }

        public string MailboxQuota { get; set; }

        public int OrganizationId { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, so clients cannot see or set these.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember] public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
