/*
 * Holds search filters for directory objects, adding type, role, name, location, owner and
 * organization criteria to the paging fields inherited from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryObjectSearchDto : PaginationDto
    {
        /// <summary>
        /// These type and id fields are plain ints, so any left unset read as zero.
        /// </summary>
        public int ActiveDirectoryObjectType { get; set; }
        public int ServerRoleId { get; set; }
        public int ActiveDirectoryGroupType { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        public string DistinguishedName { get; set; }
        public string OU { get; set; }
        public int OwnerId { get; set; }
        public int OrganizationId { get; set; }

        public string Email { get; set; }
        public string SubOuName { get; set; }
    }
}
