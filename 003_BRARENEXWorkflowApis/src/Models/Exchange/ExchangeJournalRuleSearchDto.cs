/*
 * Paging query narrowed by organization and owner ids, which read 0 when not supplied.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeJournalRuleSearchDto : PaginationDto
    {
        public int OrganizationId { get; set; }

        public int OwnerId { get; set; }
    }
}
