/*
 * Search filter for purchased plans by user id, plan name and owner id, with the paging fields
 * from PaginationDto.
 */
namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class PurchasedPlanSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public string PlanName { get; set; }
        public int OwnerId { get; set; }
    }
}
