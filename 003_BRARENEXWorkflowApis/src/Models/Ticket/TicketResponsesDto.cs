/*
 * Wraps a list of ticket responses. TotalRecords is a separate field, not derived from the list,
 * so it must be set on its own.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class TicketResponsesDto:StatusDto
    {
        public IList<TicketResponseDto> TicketResponses { get; set; }
        public int TotalRecords { get; set; }
    }
}
