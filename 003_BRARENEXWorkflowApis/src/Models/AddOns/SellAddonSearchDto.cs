/*
 * Search filters for sold add-ons by owner, plan, sold plan, add-on id and names, with paging from
 * PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class SellAddonSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }
        public int PlanId { get; set; }
        public int SoldPlanId { get; set; }
       public int SoldAddOnId { get; set; }
        public string SoldAddOnName { get; set; }
        public string SoldPlanName { get; set; }
        public string UserName { get; set; }
    }
}
