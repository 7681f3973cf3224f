namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// One consumed resource record counted against a sold plan; RecordId is the id of the
    /// consuming record.
    /// </summary>
    public class ConsumedRes2SoldPlanDto : StatusDto
    {
        public int ConsumedRes2SoldPlanId { get; set; }
        public int RecordId { get; set; }
        public int SoldPlanId { get; set; }
        public int UserId { get; set; }
        public bool IsDeleted { get; set; }
        public string Flag { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
    }
}
