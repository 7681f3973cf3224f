using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
	/// <summary>
	/// Outcome of deleting, enabling or disabling a mail domain, with the organization it belonged
	/// to (the page to go back to).
	/// </summary>
	public class ExchangeMailDomainResultModel : StatusModel
	{
		public int OrganizationId { get; set; }
		public DeleteResult DeleteResult { get; set; }
		public MailDomainChangeStateResult MailDomainChangeStateResult { get; set; }
	}
}
