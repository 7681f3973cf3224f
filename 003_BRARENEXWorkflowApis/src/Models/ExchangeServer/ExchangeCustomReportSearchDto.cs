/*
 * Search criteria for custom Exchange reports, adding a report name and a user id to the paging
 * fields of PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeCustomReportSearchDto : PaginationDto
    {
        public string ReportName { get; set; }
        public int UserId { get; set; }
    }
}
