/*
 * Holds the identifiers for deleting an organization and extends PaginationDto. Some of its
 * members are hidden from serialization.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class OrganizationDeleteDto : PaginationDto
    {              
        public string OrganizationName { get; set; }

        /// <summary>
        /// ServerRoleId, ApiUserId and OuPath skip data-contract serialization, so they must be
        /// assigned in code rather than taken from the payload.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public string OuPath { get; set; }
    }
}
