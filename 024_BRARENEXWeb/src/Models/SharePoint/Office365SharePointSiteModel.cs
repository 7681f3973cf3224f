/*
 * Carries the input for creating a site, with DataAnnotations Required checks on the parent path,
 * name, locale, template and time zone strings.
 */
namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	using Attributes.Validation;
	using Models.Shared;
	using System.ComponentModel.DataAnnotations;

	#endregion

	public class Office365SharePointSiteModel : TemplateModel {
		public Office365SharePointSiteModel() { }

		public int SPSiteId { get; set; }
		public int OrganizationId { get; set; }
		public string PrimaryDomainPrefix { get; set; }
    
    [LocalizedRequired("add-sharepointsite", "JS5")]
		public string SiteTitle { get; set; }

		/// <summary>
		/// Required rejects null, empty and whitespace-only strings, because AllowEmptyStrings
		/// defaults to false.
		/// </summary>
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
		/// Both quotas are ints with no validation attributes, so they stay 0 when never set.
		/// </summary>
		public int ResourceQuota { get; set; }
		public int StorageQuota { get; set; }
	}
}
