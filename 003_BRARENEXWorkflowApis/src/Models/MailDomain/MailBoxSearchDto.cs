/*
 * Paged search for mailboxes, filtered by mail domain id and mailbox name.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
	public class MailBoxSearchDto : PaginationDto
	{
		public int MailDomainId { get; set; }
		/// <summary>
		/// The owner id is kept out of data-contract serialization, unlike the other filters.
		/// </summary>
		[IgnoreDataMember]
		public int OwnerId { get; set; }
		public string MailBoxName { get; set; }

	}
}
