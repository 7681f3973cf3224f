/*
 * Search filter for custom reports that adds a report-name text and a user id to the inherited
 * paging fields.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeCustomReportSearchModel : PaginationModel
    {
        public string ReportName { get; set; }

        public int UserId { get; set; }
    }
}
