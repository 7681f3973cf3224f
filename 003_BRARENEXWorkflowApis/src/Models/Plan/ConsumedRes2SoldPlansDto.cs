namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// One page of consumed resource records; TotalRecords counts every match.
    /// </summary>
    public class ConsumedRes2SoldPlansDto : StatusDto
    {
        public List<ConsumedRes2SoldPlanDto> ConsumedRes2SoldPlans { get; set; }
        public int TotalRecords { get; set; }
    }
}
