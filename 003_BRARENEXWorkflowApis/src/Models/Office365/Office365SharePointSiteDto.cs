/*
 * Carries the settings for creating a SharePoint site within an organization: title, parent path,
 * name, locale, template, time zone, quotas and a server role. Fields a client supplies are
 * validated with Required. Server-side values such as the root URL, owner, adding user and tenant
 * credentials are excluded from serialization and must be filled in by code after the request is
 * bound.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointSiteDto : StatusDto
    {
        public int SPSiteId { get; set; }

        [Required]
        public int OrganizationId { get; set; }


        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default, since
        /// AllowEmptyStrings is false.
        /// </summary>
        [Required]
        public string SiteTitle { get; set; }

        [Required]
        public string ParentPath { get; set; }

        [Required]
        public string SiteName { get; set; }

        [Required]
        public string LocaleId { get; set; }

        [Required]
        public string TemplateId { get; set; }

        [Required]
        public string TimeZoneId { get; set; }

        /// <summary>
        /// The quota values have no range checks here, and zero is accepted because int defaults to
        /// it.
        /// </summary>
        public int StorageQuota { get; set; }

        public int StorageQuotaWarningLevel { get; set; }

        public int ResourceQuota { get; set; }

        public int ResourceQuotaWarningLevel { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// This and every later property are skipped by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public string RootUrl { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int Addedby { get; set; }

        #region The tenant (from the organization)

        /// <summary>
        /// None of the tenant values arrive in a payload, so code handling the request must copy
        /// them in.
        /// </summary>
        [IgnoreDataMember]
        public string TenantName { get; set; }

        [IgnoreDataMember]
        public string TenantAdminUrl { get; set; }

        [IgnoreDataMember]
        public string TenantAdministratorEmailAddress { get; set; }

        [IgnoreDataMember]
        public string TenantAdministratorPassword { get; set; }

        [IgnoreDataMember]
        public string TenantId { get; set; }

        [IgnoreDataMember]
        public string TenantAdministratorLoginName { get; set; }

        [IgnoreDataMember]
        public string TenantAdministratorAccountId { get; set; }

        #endregion
    }
}
