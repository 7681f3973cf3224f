/*
 * Describes a Skype organization with the same shape as SharePointOrganizationDto and extends
 * StatusDto. Here both ServerRoleId and SystemName are marked required.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class SkypeOrganizationDto : StatusDto
    {
        [Required]
        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }

        [Required]
        public string SystemName { get; set; }

        public string DomainName { get; set; }
        public string Provider { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// AddedBy, ApiUserId and ViolationResourcesReport are ignored by data-contract
        /// serialization, so they can only be filled in code and never come from the request body.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

    }
}
