/*
 * Wraps a list of billing filter report entries with a total count, plus inherited status fields.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingFilterReportsModel : StatusModel
    {
        public IList<BillingFilterReportModel> BillingFilterReports { get; set; }
        /// <summary>
        /// Set separately, not derived from the list's Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
