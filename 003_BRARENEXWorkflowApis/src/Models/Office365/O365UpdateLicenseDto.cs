/*
 * Carries a license update for one Office 365 user. The properties marked [IgnoreDataMember] are
 * left out when a data-contract serializer reads or writes the object.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class O365UpdateLicenseDto : StatusDto
    {
        [Required]
        public int O365UserId { get; set; }

        /// <summary>
        /// Without [Required] this list may be null when the field is absent.
        /// </summary>
        public List<int> UserLicenses { get; set; }

        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }

        [IgnoreDataMember]
        public string Region { get; set; }
        [IgnoreDataMember]
        public string OrganizationMSOLId { get; set; }
        [IgnoreDataMember]
        public string UserMSOLId { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        /// <summary>
        /// Unlike Region, this one is serialized.
        /// </summary>
        public string UsageLocation { get; set; }

    }
}
