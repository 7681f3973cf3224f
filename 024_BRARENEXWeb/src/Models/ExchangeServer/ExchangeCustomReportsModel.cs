/*
 * Holds one page of custom reports plus a total count.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeCustomReportsModel : PaginationModel
    {
        public IList<ExchangeCustomReportModel> ExchangeCustomReports { get; set; }
        /// <summary>
        /// Kept separately from the list, so it need not equal ExchangeCustomReports.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
