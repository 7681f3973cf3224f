/*
 * Adds a trigger entity filter to the inherited pagination fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    public class TriggerTagsSearchDto : PaginationDto
    {
        public int TriggerEntityId { get; set; }
    }
}
