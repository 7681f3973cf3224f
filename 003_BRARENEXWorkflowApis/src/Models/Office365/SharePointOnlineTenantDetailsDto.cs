/*
 * Holds SharePoint Online tenant details: a title, storage and resource quotas beside their
 * allocated amounts, a OneDrive quota, the tenant id and a nested administrator object.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class SharePointOnlineTenantDetailsDto :StatusDto
    {
        /// <summary>
        /// This is a string here, while the other Office365 DTOs use int for it.
        /// </summary>
        public string OrganizationId { get; set; }
        public string Title { get; set; }
        public int StorageQuota { get; set; }
        public int StorageQuotaAllocated { get; set; }
        public int ResourceQuota { get; set; }
        public int ResourceQuotaAllocated { get; set; }
        public int OneDriveStorageQuota { get; set; }
        public string TenantId { get; set; }
        public SharePointOnlineTenantAdministratorDto TenantAdministrator { get; set; }
    }
}
