/*
 * Holds a tenant's title and its storage, resource and OneDrive quota figures alongside the
 * inherited status members; OrganizationId is a string here, not an int.
 */
namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	using Models.Shared;

	#endregion

	public class SharePointOnlineTenantDetailsModel : StatusModel {
		public SharePointOnlineTenantDetailsModel() { }

		public string OrganizationId { get; set; }
		public string Title { get; set; }
		public int StorageQuota { get; set; }
		public int StorageQuotaAllocated { get; set; }
		public int ResourceQuota { get; set; }
		public int ResourceQuotaAllocated { get; set; }
		public int OneDriveStorageQuota { get; set; }
	}
}
