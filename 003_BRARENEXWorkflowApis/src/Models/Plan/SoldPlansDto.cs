/*
 * Wraps a list of sold plans with a separate TotalRecords count and the status fields from
 * StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class SoldPlansDto : StatusDto
    {
        public List<SoldPlanDto>                    SoldPlans           { get; set; }
        public int                                  TotalRecords        { get; set; }
    }
}
