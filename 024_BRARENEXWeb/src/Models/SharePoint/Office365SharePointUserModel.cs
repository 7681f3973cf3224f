namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	using BRARENEX.Web.Models.Shared;
	using System.ComponentModel.DataAnnotations;

	#endregion

	public class Office365SharePointUserModel : TemplateModel {
		public Office365SharePointUserModel() { }

		/// <summary>
		/// Required has no effect on a non-nullable int, which always holds a value, 0 when absent.
		/// </summary>
		[Required]
		public int Office365UserId { get; set; }

		[Required]
		public string GroupName { get; set; }

		public string SiteUrl { get; set; }

		public int SiteId { get; set; }
		public int OrganizationId { get; set; }
		public string RecipientName { get; set; }

		/// <summary>
		/// The user picked (its directory object id), its principal name, the site owner's, and the tenant.
		/// </summary>
		public string CurrentMicrosoftGraphId { get; set; }
		public string UPN { get; set; }
		public string UPNOwner { get; set; }
		public string TenantId { get; set; }
	}
}
