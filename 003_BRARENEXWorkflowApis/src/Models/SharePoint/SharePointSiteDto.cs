/*
 * Describes a SharePoint site or sub-site, adding site, storage, ownership, template and
 * credential fields to the shared status fields. Data annotations set what a request must supply:
 * host header, domain, server role, organization, language, template, title and SharePoint login
 * are required. A parent site is required only for sub-sites. Members tagged IgnoreDataMember are
 * left out by serializers that honour that attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointSiteDto : StatusDto
    {
        public int SPSiteId { get; set; }
        [Required]
        public string SPHostHeader { get; set; }
        [Required]
        public string SPDomain { get; set; }
        [Required]
        public int ServerRoleId { get; set; }
        public int MaxDatabaseSize { get; set; }
        public int SPUserUsage { get; set; }
        public int SPGroupUsage { get; set; }
        
        public bool IsSubSite { get; set; }
        public int OwnerId { get; set; }
        public decimal DBStorageUsage { get; set; }
        [Required]
        public int OrganizationId { get; set; }
        public int CResourceId { get; set; }
        /// <summary>
        /// RequiredIf ties this to IsSubSite: when IsSubSite is true the parent site id must be
        /// given, while a top-level site may leave it unset.
        /// </summary>
        [RequiredIf("IsSubSite", Operator.EqualTo, true, "10000000")]
        public int ParentSiteId { get; set; }
        public string SitePath { get; set; }
        public string SiteUrl { get; set; }
        public bool IsDeleted { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public string WebApplication { get; set; }
        /// <summary>
        /// Marked IgnoreDataMember, so the API user id is neither read from nor written to
        /// serialized payloads.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        [Required]
        public int LanguageId { get; set; }
        [Required]
        public string SiteTemplateId { get; set; }
        [Required]
        public string SiteTitle { get; set; }
        public int DatabaseStorageSize { get; set; }
        /// <summary>
        /// Because the property is an int, Range(0, 99.99) lets the values 0 through 99 pass
        /// validation, and 100 fails.
        /// </summary>
        [Range(0, 99.99)]
        public int DatabaseWarningEmailPercentage { get; set; }
        [Required]
        public string SharePointUserName { get; set; }
        [Required]
        public string SharePointUserPassword { get; set; }
        public string OrganizationName { get; set; }
        public string OwnerName { get; set; }
        public string Description { get; set; }
        public int TotalSiteUsers { get; set; }

        /// <summary>
        /// The template site the site was made from and the login used for it (Office 365 sites), when recorded.
        /// </summary>
        public int? UsedTemplateId { get; set; }
        public string UsedTemplateLogin { get; set; }
        public SharePointSiteLicenseDto License { get; set; }

        /// <summary>
        /// The partner application's secret the SharePoint Online group client is given (Office 365 sites).
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string CltOrSrvSecret { get; set; }
    }
}
