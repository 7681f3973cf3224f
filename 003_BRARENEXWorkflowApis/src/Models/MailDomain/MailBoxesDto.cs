/*
 * Wraps a list of MailBoxDto with a TotalRecords count and the inherited status.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
	public class MailBoxesDto : StatusDto
	{
		public IList<MailBoxDto> MailBoxes { set; get; }
		public int TotalRecords { get; set; }
	}
}
