/*
 * Holds the input for a SharePoint site roles lookup, with the site URL required by validation and
 * owner, organization, site and user fields alongside.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class GetOffice365SharePointSiteRolesDto : StatusDto
    {
        [Required]
        public string SiteUrl { get; set; }

        /// <summary>
        /// Excluded from data-member serialization, so it never comes from a payload and code must
        /// fill it.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        public int OwnerId { get; set; }

        public int OrganizationId { get; set; }

        public int SiteId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserName { get; set; }

        public string TempPassword { get; set; }
    }
}
