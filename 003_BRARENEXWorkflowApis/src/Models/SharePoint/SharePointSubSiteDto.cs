/*
 * Describes a SharePoint subsite along with the ids of its parent site, organization, owner and
 * server role. DataAnnotations marks the host header, language, template, organization and server
 * role as required.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointSubSiteDto : StatusDto
    {
        public int SPSiteId { get; set; }
        [Required]
        public string SPHostHeader { get; set; }
        public string SitePath { get; set; }
        public string SPDomain { get; set; }
        public string SiteUrl { get; set; }
        public string SiteTitle { get; set; }
        public string Description { get; set; }
        public bool UseUniquePermissions { get; set; }
        [Required]
        public int LanguageId { get; set; }
        [Required]
        public string SiteTemplateId { get; set; }
        [Required]
        public int OrganizationId { get; set; }
        [Required]
        public int ServerRoleId { get; set; }
        /// <summary>
        /// OwnerId, ApiUserId, ParentSiteId and IsSubSite have no validation attributes, so they
        /// stay at 0 or false unless something sets them.
        /// </summary>
        public int OwnerId { get; set; }
        public int ApiUserId { get; set; }
        public int ParentSiteId { get; set; }
        public bool IsSubSite { get; set; }

    }
}
