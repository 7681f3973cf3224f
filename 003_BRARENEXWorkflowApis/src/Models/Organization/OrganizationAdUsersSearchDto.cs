/*
 * Carries search criteria for an organization's directory users and extends PaginationDto.
 * ServerRoleId is validated as required.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class OrganizationAdUsersSearchDto : PaginationDto
    {
        [Required]
        public int ServerRoleId { get; set; }
        public int ActiveDirectoryTrustId { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// Ignored by data-contract serialization, so OuPath is not read from payloads and must be
        /// set in code.
        /// </summary>
        [IgnoreDataMember]
        public string OuPath { get; set; }

    }
}
