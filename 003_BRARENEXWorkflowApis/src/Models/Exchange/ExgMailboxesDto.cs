/*
 * Groups mailbox records into one list with a record total, plus the status fields it inherits.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgMailboxesDto : StatusDto
    {
        public IList<ExgMailboxDto> Mailboxes { get; set; }
        public int TotalRecords { get; set; }
    }
}
