/*
 * Search request for distribution lists that adds a mail domain id and a mailbox name filter to
 * the inherited pagination fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{

	public class DistributionListSearchDto : PaginationDto
	{

		public int MailDomainId { get; set; }
		//search mailbox
		public string MailBoxName { get; set; }

	}
}
