/*
 * Carries a distribution list's name, its mail domain name and its member strings, along with the
 * status fields it inherits from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
	public class DistributionListMembersDto : StatusDto
	{
		public string DistributionListName { get; set; }
		public string MailDomainName { get; set; }
		public IList<string> ListMembers { get; set; }
	}
}
