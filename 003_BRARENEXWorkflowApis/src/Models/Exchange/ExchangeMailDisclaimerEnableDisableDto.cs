/*
 * Carries the disabled flag for an organization's mail disclaimer; owner and API user ids are
 * marked to stay out of data-contract serialized payloads.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailDisclaimerEnableDisableDto : StatusDto
    {
        public bool IsDisabled { get; set; }

        public int OrganizationId { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
