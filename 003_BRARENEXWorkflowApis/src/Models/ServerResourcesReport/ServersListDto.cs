/*
 * Pairs a server name with the roles reported for that server.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ServerResourcesReport
{
    public class ServersListDto
    {
        public string ServerName { get; set; }

        public IList<RolesListDto> Roles { get; set; }
    }
}
