/*
 * Describes one blocked-domain rule: sender patterns, recipient scope, rejection text, enable flag
 * and owning ids, plus status fields from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeBlockedDomainRuleDto : StatusDto
    {
        public int BlockedDomainId { get; set; }

        public string RuleName { get; set; }

        public string SentToScope { get; set; }

        public string FromAddressMatchesPatterns { get; set; }

        public string RejectMessageReasonText { get; set; }

        /// <summary>
        /// Set to true on construction, so a new rule counts as enabled unless this is cleared.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public int OwnerId { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Unlike OwnerId just above, ApiUserId and ViolationResourcesReport are skipped by
        /// serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember] public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
