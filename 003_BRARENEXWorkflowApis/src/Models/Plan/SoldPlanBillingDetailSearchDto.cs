/*
 * Paging input extended with source item and sellable item type id filters.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    public class SoldPlanBillingDetailSearchDto : PaginationDto
    {
        public int SourceItemId { get; set; }

        public int SellableItemTypeId { get; set; }
    }
}
