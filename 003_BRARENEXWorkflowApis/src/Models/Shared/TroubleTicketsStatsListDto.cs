/*
 * Gathers ticket count records into one status-bearing response with an overall record count.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class TroubleTicketsStatsListDto : StatusDto
    {
        /// <summary>
        /// The empty constructor leaves TroubleTicketsStats null until it is set.
        /// </summary>
        public TroubleTicketsStatsListDto()
        {
        }

        public IList<TroubleTicketsStatsDto> TroubleTicketsStats { get; set; }
        public int TotalRecords { get; set; }
    }
}
