/*
 * Gateway search filters layered onto PaginationDto's paging fields: gateway, owner, HTML-based
 * flag and a flag string.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewaySearchDto : PaginationDto
    {
        public int GatewayId { get; set; }
        public int OwnerId { get; set; }
        public string owner { get; set; }
        public bool IsHtmlBased { get; set; }
        public string Flag { get; set; }
    }
}
