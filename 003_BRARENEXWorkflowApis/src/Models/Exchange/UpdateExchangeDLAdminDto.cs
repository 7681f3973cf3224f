using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class UpdateExchangeDLAdminDto:StatusDto
    {
        public int ExchangeDistributionListId { get; set; }

        /// <summary>
        /// Validation rejects a request without ListAdmin.
        /// </summary>
        [Required]
        public string ListAdmin { get; set; }

        /// <summary>
        /// The users that become the list's members in place of those it has.
        /// </summary>
        public IList<ExchangeRecipientDto> Users { get; set; } = new List<ExchangeRecipientDto>();
        /// <summary>
        /// The organization the list belongs to (the caller's).
        /// </summary>
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        /// <summary>
        /// The address of the administrator replaced.
        /// </summary>
        public string OldAdminEmail { get; set; }
    }
}
