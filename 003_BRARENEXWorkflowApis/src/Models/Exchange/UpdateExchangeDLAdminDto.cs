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
    }
}
