/*
 * Adds a list of BillingReportModel rows and a TotalRecords count to PaginationModel's members.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingReportsModel : PaginationModel
    {
        public BillingReportsModel()
        {
        }

        public List<BillingReportModel> BillingReports { get; set; }
        public int TotalRecords { get; set; }
    }
}
