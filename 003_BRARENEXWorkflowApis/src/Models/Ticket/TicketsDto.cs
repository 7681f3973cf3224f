/*
 * Groups a list of tickets with a TotalRecords count that is set independently of the list.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class TicketsDto:StatsDto
    {
        public IList<TicketDto> Tickets { get; set; }
        public int TotalRecords { get; set; }
    }
}
