/*
 * Describes one SharePoint group: its name, login, description, site, administrator, audit ids,
 * roles and member logins, plus the inherited status fields. GroupName is the only property marked
 * Required, so it is the only one validation enforces. ApiUserId, ServerRoleId and the secret are
 * marked IgnoreDataMember, so serializers honoring it skip them, while the other properties are
 * serialized in both directions.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointGroupDto : StatusDto
    {
        [Required]
        public string GroupName { get; set; }

        public string LoginName { get; set; }
        public string Description { get; set; }
        public string Dn { get; set; }
        public string SiteId { get; set; }
        public string SiteUrl { get; set; }
        public string GroupAdministrator { get; set; }

        public int OrganizationId { get; set; }
        public int AddedBy { get; set; }
        public int OwnerId { get; set; }
        public int ModifiedBy { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Unlike the offer list in Office365OffersDto, both lists start as null, so code that
        /// reads them must check for null before iterating.
        /// </summary>
        public IList<SharePointRoleDto> SharePointRoles { get; set; }
        public IList<string> SharePointUsers { get; set; }

        /// <summary>
        /// The site of the route (checked against it), who made and who last changed the group, and the partner
        /// application's secret the group client is given.
        /// </summary>
        public int SharePointSiteId { get; set; }
        /// <summary>
        /// Nullable, so a group with no recorded creator carries null rather than zero.
        /// </summary>
        public int? CreatedByUserId { get; set; }
        public int ModifiedByUserId { get; set; }
        [IgnoreDataMember]
        public string CltOrSrvSecret { get; set; }
    }
}
