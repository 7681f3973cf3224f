/*
 * Carries one server's id together with the list of roles assigned to it, on top of StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class ServerRolesDto : StatusDto
    {
        public int ServerId { get; set; }

        public IList<ServerRoleDto> ServerRoles { get; set; }
    }
}
