/*
 * Wraps a list of mailbox reports with a TotalRecords count that is set apart from the list's
 * length.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeMailboxReportListDto : StatusDto
    {
        public IList<ExchangeMailboxReportDto> Mailboxes { get; set; }
        public int TotalRecords { get; set; }
    }
}
