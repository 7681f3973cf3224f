/*
 * Carries a list of StatsReportModel rows together with the status fields inherited from
 * Shared.StatusModel.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingStatsReportModel : Shared.StatusModel
    {
        public List<StatsReportModel> BillingStatsReport { get; set; }

        public BillingStatsReportModel()
        {
        }
    }
}
