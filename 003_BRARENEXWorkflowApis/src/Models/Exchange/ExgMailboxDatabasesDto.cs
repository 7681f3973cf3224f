/*
 * Pairs a list of mailbox databases with a record total and the status fields inherited from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgMailboxDatabasesDto : StatusDto
    {
        public IList<ExgMailboxDatabaseDto> MailboxDatabases { get; set; }

        public int TotalRecords { get; set; }
    }
}
