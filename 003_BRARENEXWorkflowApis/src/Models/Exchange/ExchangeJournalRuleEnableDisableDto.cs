using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeJournalRuleEnableDisableDto : StatusDto
    {
        public bool EnableJournalRule { get; set; }

        /// <summary>
        /// The resource the rule is set up for, and the state to give it (EnableDisableJournalRule).
        /// </summary>
        public int ResourceId { get; set; }

        public bool IsEnabled { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, so a client cannot set it in the body; it
        /// must be filled on the server before use.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
