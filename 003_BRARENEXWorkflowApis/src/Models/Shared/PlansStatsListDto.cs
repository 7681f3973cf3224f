/*
 * Groups per-user plan count records into one status-bearing response with an overall record
 * count.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class PlansStatsListDto : StatusDto
    {
        /// <summary>
        /// The empty constructor leaves PlanStats null until it is set.
        /// </summary>
        public PlansStatsListDto()
        {
            
        }

        public IList<PlansStatsDto> PlanStats { get; set; }
        public int TotalRecords { get; set; }
    }
}
