/*
 * Identifies an Office 365 subscription by its ID and holds an activation flag, the requested card
 * status and the B2B status with its description, plus context fields kept out of serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class SubscriptionStatusDto: StatusDto
    {
        [Required]
        public int O365SubscriptionId { get; set; }
        public int OrganizationId { get; set; }
        public bool Activate { get; set; }

        /// <summary>
        /// The state asked for (Office365SubscriptionStatus), with the B2B status and its description.
        /// </summary>
        public int CardStatus { get; set; }
        public int B2BSubscriptionStatus { get; set; }
        public string B2BSubscriptionStatusDecsription { get; set; }

        /// <summary>
        /// These four IgnoreDataMember fields stay out of serialized input and output, so any value
        /// they hold is set in code rather than taken from a request body.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [IgnoreDataMember]
        public string OrganizationMSOL { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
