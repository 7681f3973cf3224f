/*
 * Describes one Exchange mail disclaimer for an organization: its display name, text, recipient
 * location, placement, fallback action and disabled flag, along with owner and status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailDisclaimerDto : StatusDto
    {
        public int OrganizationId { get; set; }

        public string DisplayName { get; set; }

        public string RecipientLocation { get; set; }

        public string DisclaimerText { get; set; }

        public string Location { get; set; }

        public string FallbackAction { get; set; }

        public bool IsDisabled { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Marked so data-contract serializers leave it out of the payload.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
