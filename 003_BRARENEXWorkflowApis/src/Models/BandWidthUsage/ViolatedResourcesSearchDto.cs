/*
 * Filter criteria for listing violated resources, extending PaginationDto with resource, action
 * and reason fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class ViolatedResourcesSearchDto : PaginationDto
    {
        public int ResourceId { get; set; }

        public string ResourceType { get; set; }

        public int ActionId { get; set; }

        public string Reason { get; set; }
    }
}
