namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Search filter for consumed resource records, with paging inherited from PaginationDto.
    /// </summary>
    public class ConsumedRes2SoldPlanSearchDto : PaginationDto
    {
        public int SoldPlanId { get; set; }
        public int UserId { get; set; }
        public int RecordId { get; set; }
        public string Flag { get; set; }
    }
}
