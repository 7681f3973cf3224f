/*
 * Paged search request for triggers, filtered by a trigger entity id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{

    #region Request DTO's

    public class TriggerSearchDto : PaginationDto
    {
        public int TriggerEntityId { get; set; }
    }
    

    #endregion
}
