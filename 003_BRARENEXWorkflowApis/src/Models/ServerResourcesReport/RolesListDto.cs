/*
 * Middle level of the resource report, pairing a role name with the resources listed under that
 * role.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ServerResourcesReport
{
    public class RolesListDto
    {
        public string RoleName { get; set; }

        public IList<ServerResourceDto> Resources { get; set; }
    }
}
