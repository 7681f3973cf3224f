/*
 * Models that carry Active Directory organization data between the web layer and its callers:
 * search and paging filters, organization lists tied to a trust, single organization details and
 * sub-OU creation. Conditional validation attributes make some fields required only when another
 * property has a given value, so the same model serves both adding and editing an organization.
 */
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.ActiveDirectory
{
	/// <summary>
	/// Adds server role and organization filters to the paging fields inherited from
	/// PaginationModel.
	/// </summary>
	public class ActiveDirectorySearchModel : PaginationModel {
		public int ServerRoleId {get; set;}
		public int OrganizationId {get; set;}
	}

	public class ActiveDirectoryTrustOrganizationModel : StatusModel{

		[Required]
		public int OrganizationId { get; set; }
		public string OrganizationName { get; set; }

	}

	public class ActiveDirectoryTrustOrganizationListModel : TemplateModel
	{
		public ActiveDirectoryTrustOrganizationListModel()
		{
		}

		/// <summary>
		/// The constructor does not create this list, so it stays null until a caller assigns it.
		/// </summary>
		public IList<ActiveDirectoryTrustOrganizationModel> Organizations { get; set; }
		[Required]
		public int ActiveDirectoryTrustId { get; set; }
		/// <summary>
		/// Held apart from Organizations, so it can report a total that differs from the number of
		/// items in the list.
		/// </summary>
		public int TotalRecords { get; set; }

	}

	public class ActiveDirectoryOrganizationModel : TemplateModel
	{
		public ActiveDirectoryOrganizationModel()
		{

		}

		public int OrganizationId { get; set; }
		public int ServerRoleId { get; set; }


		/// <summary>
		/// Required only when OrganizationId is below 1. For example, an id of 0 makes the name
		/// required, while an id of 7 does not.
		/// </summary>
		[RequiredIf("OrganizationId", Operator.LessThan, 1, "add-active-directory-org", "JS1")]
		public string OrganizationName { get; set; }

		private CaptionDelegate Caption { get; set; }
		public string SystemName { get; set; }
		public string Provider { get; set; }
		public int OwnerId { get; set; }

		/// <summary>
		/// Required only when AddForMe is false, meaning an owner name must be given unless the
		/// item is added for the current user.
		/// </summary>
		[RequiredIf("AddForMe", Operator.EqualTo, false, "add-registereddomain", "JS2")]

		public string OwnerName { get; set; }
		public bool AddForMe { get; set; }
		public bool IsDisabled { get; set; }
		public bool IsDomainGrid { get; set; }
		public string DomainName { get; set; }
		public string MailServerType { get; set; }
		public string DisplayProviders { get; }
		public int TotalAdUsers { get; set; }
		public int TotalAdGroups { get; set; }
		public int TotalAdContacts { get; set; }

        /// <summary>
        /// When this is null, Newtonsoft.Json leaves the property out of the serialized output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ServerName { get; set; }

		public string OuDn { get; set; }

        /// <summary>
        /// Uses the same rule as OrganizationName: it is required only when OrganizationId is below
        /// 1.
        /// </summary>
        [RequiredIf("OrganizationId", Operator.LessThan, 1, "add-active-directory-org", "JS4")]
		public string OrganizationSuffix { get; set; }

	}

	public class ActiveDirectorySubOuModel : TemplateModel
	{
		public ActiveDirectorySubOuModel() {

		}
		public int OrganizationId { get; set; }

        /// <summary>
        /// Required in every case, unlike the conditional fields on the organization model.
        /// </summary>
        [LocalizedRequired("add-active-directory-org", "JS11")]
		public string OUName { get; set; }

		public string SystemName { get; set; }
		public string Provider { get; set; }
		public int OwnerId { get; set; }

		public string OuDn { get; set; }
	}

	public class ActiveDirectoryOrganizationsModel : PaginationModel
	{
		public ActiveDirectoryOrganizationsModel()
		{
		}

		/// <summary>
		/// Stays null until assigned, because the constructor does not create it.
		/// </summary>
		public IList<ActiveDirectoryOrganizationModel> Organizations { get; set; }
		public int TotalRecords { get; set; }
	}
}
