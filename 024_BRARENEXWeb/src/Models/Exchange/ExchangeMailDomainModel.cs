using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Linq.Expressions;
using DynamicExpresso;
namespace BRARENEX.Web.Models.Exchange
{
	/// <summary>
	/// Class ExchangeMailDomainModel.
	/// </summary>
	public class ExchangeMailDomainModel:TemplateModel
	{
		/// <summary>
		/// Property initializers give a new instance AddForMe, IsDisabled and IsMaildomainGrid all
		/// true. With AddForMe true, OwnerName is not required. OrganizationId starts at 0, which
		/// is below 1, so OrganizationName is required until an id of 1 or more is set.
		/// </summary>
		public ExchangeMailDomainModel()
		{
			
		}
		/// <summary>
		/// Gets or sets the mail domain id.
		/// </summary>
		/// <value>The mail domain id.</value>
		public int MailDomainId { get; set; }
		/// <summary>
		/// The _localized header
		/// </summary>
		private CaptionDelegate _localizedHeader;
		/// <summary>
		/// Gets or sets the localized header.
		/// </summary>
		/// <value>The localized header.</value>
		private CaptionDelegate LocalizedHeader { get => _localizedHeader; set => _localizedHeader = value; }
		/// <summary>
		/// Gets or sets the name of the mail domain.
		/// </summary>
		/// <value>The name of the mail domain.</value>
		[LocalizedRequired("add-exgdomain", "JS1")]
		public string MailDomain { get; set; }
		/// <summary>
		/// Gets or sets the type of the mail domain.
		/// </summary>
		/// <value>The type of the mail domain.</value>
		public string MailDomainType { get; set; }
		/// <summary>
		/// Gets the type of the domain type display.
		/// </summary>
		/// <value>The type of the domain type display.</value>
		public string DomainTypeDisplay
		{
			// The caption is computed again on every read and nothing is cached, so changing
			// MailDomainType changes the text straight away.
			get
			{
				// Only the exact, case-sensitive value "INT" gives the Internal caption. Any other
				// value, including null, empty or "int", falls through to the External caption.
				return MailDomainType == "INT" ? Web.Common.Localizer.T("add-exgdomain", "JS4") : Web.Common.Localizer.T("add-exgdomain", "JS5");
			}
		}
		/// <summary>
		/// Gets or sets the organization id.
		/// </summary>
		/// <value>The organization id.</value>
		public int OrganizationId { get; set; }
		/// <summary>
		/// Gets or sets the server role id.
		/// </summary>
		/// <value>The server role id.</value>
		public int ServerRoleId { get; set; }
		/// <summary>
		/// Gets or sets the name of the organization.
		/// </summary>
		/// <value>The name of the organization.</value>
		[RequiredIf("OrganizationId", BRARENEX.Web.Attributes.Validation.Enums.Operator.LessThan, 1, "add-exgdomain", "JS2")]
		public string OrganizationName { get; set; }
		/// <summary>
		/// Gets or sets the mailbox database.
		/// </summary>
		/// <value>The mailbox database.</value>
		public string MailboxDatabase { get; set; }
		/// <summary>
		/// Gets or sets the type of the mail server.
		/// </summary>
		/// <value>The type of the mail server.</value>
		public string MailServerType { get; set; }
		/// <summary>
		/// Gets or sets the provider.
		/// </summary>
		/// <value>The provider.</value>
		public string Provider { get; set; }
		/// <summary>
		/// Gets or sets the owner id.
		/// </summary>
		/// <value>The owner id.</value>
		public int OwnerId { get; set; }
		/// <summary>
		/// Gets or sets the name of the owner.
		/// </summary>
		/// <value>The name of the owner.</value>
		[RequiredIf("AddForMe", BRARENEX.Web.Attributes.Validation.Enums.Operator.EqualTo, false, "add-registereddomain", "JS2")]
		public string OwnerName { get; set; }
		
		/// <summary>
		/// Gets or sets a value indicating whether [add for me].
		/// </summary>
		/// <value><c>true</c> if [add for me]; otherwise, <c>false</c>.</value>
		public bool AddForMe { get; set; } = true;
		/// <summary>
		/// Gets or sets a value indicating whether this instance is disabled.
		/// </summary>
		/// <value><c>true</c> if this instance is disabled; otherwise, <c>false</c>.</value>
		public bool IsDisabled { get; set; } = true;
		/// <summary>
		/// Gets the status.
		/// </summary>
		/// <value>The status.</value>
		public string Status
		{
			// The caption is derived from IsDisabled on each read. Because IsDisabled starts true,
			// a model whose flag is never assigned reports the Disabled caption.
			get
			{
				// Both branches look up the same page under "add-exgdomain". The key is the only
				// thing that differs between the disabled and enabled cases, so keep the two calls
				// aligned when editing either one.
				return IsDisabled ? Web.Common.Localizer.T("add-exgdomain", "JS3") : Web.Common.Localizer.T("add-exgdomain", "JS6");
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether this instance is maildomain grid.
		/// </summary>
		/// <value><c>true</c> if this instance is maildomain grid; otherwise, <c>false</c>.</value>
		public bool IsMaildomainGrid { get; set; } = true;
		/// <summary>
		/// Gets or sets a value indicating whether the domain's ownership is verified.
		/// </summary>
		public bool IsVerified { get; set; }
		/// <summary>
		/// Gets or sets how the detail page shows the domain (adding or changing).
		/// </summary>
		public DetailsViewModel DetailsViewModel { get; set; }
		/// <summary>
		/// Gets or sets the organization the domain belongs to.
		/// </summary>
		public Organizations.OrganizationModel OrganizationModel { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the add page opens again after saving.
		/// </summary>
		public bool SaveAndContinue { get; set; }
	}
	/// <summary>
	/// Class ExchangeMailDomainsModel.
	/// </summary>
	public class ExchangeMailDomainsModel : PaginationModel
	{
		/// <summary>
		/// ExchangeMailDomains starts out null and stays null until assigned, so code that
		/// enumerates it must assign it first or check for null. TotalRecords starts at 0 and is
		/// set separately from the list, so it is not computed from the list's count.
		/// </summary>
		public ExchangeMailDomainsModel()
		{
		}
		/// <summary>
		/// The el
		/// </summary>
		private IList<ExchangeMailDomainModel> _el;
		/// <summary>
		/// Gets or sets the exchange mail domains.
		/// </summary>
		/// <value>The exchange mail domains.</value>
		public IList<ExchangeMailDomainModel> ExchangeMailDomains { get => _el; set => _el = value; }
		/// <summary>
		/// The total
		/// </summary>
		private int _total = 0;
		/// <summary>
		/// Gets or sets the total records.
		/// </summary>
		/// <value>The total records.</value>
		public int TotalRecords { get => _total; set => _total = value; }
	}
	/// <summary>
	/// Class ExchangeMailDomainSearchModel.
	/// </summary>
	public class ExchangeMailDomainSearchModel : PaginationModel
	{
		/// <summary>
		/// The _owner identifier
		/// </summary>
		private int _ownerId;
		/// <summary>
		/// Gets or sets the owner id.
		/// </summary>
		/// <value>The owner id.</value>
		public int OwnerId { get => _ownerId; set => _ownerId = value; }
		/// <summary>
		/// The _organization identifier
		/// </summary>
		private int _organizationId;
		/// <summary>
		/// Gets or sets the organization id.
		/// </summary>
		/// <value>The organization id.</value>
		public int OrganizationId { get => _organizationId; set => _organizationId = value; }
		/// <summary>
		/// The _mail domain
		/// </summary>
		private string _mailDomain;
		/// <summary>
		/// Gets or sets the name of the mail domain.
		/// </summary>
		/// <value>The name of the mail domain.</value>
		public string MailDomain { get => _mailDomain; set => _mailDomain = value; }
		/// <summary>
		/// The _exact
		/// </summary>
		private bool _exact;
		/// <summary>
		/// Gets or sets a value indicating whether [exact match].
		/// </summary>
		/// <value><c>true</c> if [exact match]; otherwise, <c>false</c>.</value>
		public bool ExactMatch { get => _exact; set => _exact = value; }
		/// <summary>
		/// The _is verified
		/// </summary>
		private bool _isVerified;
		/// <summary>
		/// Gets or sets a value indicating whether this instance is verified.
		/// </summary>
		/// <value><c>true</c> if this instance is verified; otherwise, <c>false</c>.</value>
		public bool IsVerified { get => _isVerified; set => _isVerified = value; }
		/// <summary>
		/// Gets the grid settings of the list page.
		/// </summary>
		public GridSettingsModel GridSettings { get; } = new GridSettingsModel();
		/// <summary>
		/// Gets or sets the mail domains found.
		/// </summary>
		public List<ExchangeMailDomainModel> ExgMailDomains { get; set; }
	}
}
