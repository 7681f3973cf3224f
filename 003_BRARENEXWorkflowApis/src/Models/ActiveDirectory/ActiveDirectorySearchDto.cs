/*
 * Adds a server role id and an organization id to the PaginationDto fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectorySearchDto
        : PaginationDto
    {
        /// <summary>
        /// Both ids default to 0 when not set.
        /// </summary>
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
    }
}
