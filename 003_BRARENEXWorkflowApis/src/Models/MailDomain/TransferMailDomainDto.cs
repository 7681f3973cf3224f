/*
 * Transfer request carrying only the target owner, plus StatusDto fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class TransferMailDomainDto : StatusDto
    {
        /// <summary>
        /// Required checks for null only, so on a non-nullable int any value, 0 included, passes
        /// it.
        /// </summary>
        [Required]
        public int OwnerId { get; set; }
    }
}
