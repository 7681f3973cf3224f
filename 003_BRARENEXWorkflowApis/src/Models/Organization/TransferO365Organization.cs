/*
 * Request body carrying the single required owner ID for an organization transfer.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class TransferO365Organization
    {
        [Required]
        public int OwnerId { get; set; }
    }
}
