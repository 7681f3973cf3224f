/*
 * A report result carrying inherited StatusModel fields plus a list of per-resource daily usage.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    public class DailyResUsageReportModel : StatusModel
    {
        public DailyResUsageReportModel()
        {
        }

        public List<DailyResUsageModel> Resources { get; set; }
    }
}
