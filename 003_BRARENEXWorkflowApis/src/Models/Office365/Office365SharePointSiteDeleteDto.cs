/*
 * Describes the deletion of one SharePoint site by id within an organization. The deleting user,
 * license key and tenant administrator details are marked IgnoreDataMember, so they stay out of
 * serialized payloads and must be set by code after deserialization.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointSiteDeleteDto : StatusDto
    {
        public int SharePointSiteId { get; set; }

        [IgnoreDataMember]
        public int DeletedBy { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Has no initializer or validation, so it is null unless a payload or caller supplies it.
        /// </summary>
        public System.Collections.Generic.IList<string> Roles { get; set; }

        [IgnoreDataMember]
        public string LicenseKey { get; set; }

        [IgnoreDataMember]
        public string TenantName { get; set; }

        [IgnoreDataMember]
        public string TenantAdminUrl { get; set; }

        [IgnoreDataMember]
        public string TenantAdministratorEmailAddress { get; set; }

        [IgnoreDataMember]
        public string TenantAdministratorPassword { get; set; }
    }
}
