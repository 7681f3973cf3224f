/*
 * Request model that pairs a website id with an owner id, both marked required for validation, on
 * top of StatusDto's members.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class TransferWebsiteDto : StatusDto
    {
        [Required]
        public int WebsiteId { get; set; }
        [Required]
        public int OwnerId { get; set; }
    }

}
