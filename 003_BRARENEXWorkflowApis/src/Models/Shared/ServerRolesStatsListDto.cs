/*
 * Collects server role count entries into one status-bearing response with an overall record
 * count.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ServerRolesStatsListDto:StatusDto
    {
        public IList<ServerRoleStatsDto> ServerRolesStats { get; set; }
        public int TotalRecords { get; set; }
    }
}
