using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// The quota of the resources of a report, grouped by the role that serves them (the home page's statistics).
    /// </summary>
    public class QuotaResourceOrderStatsModel
    {
        public IList<IGrouping<string, QuotaResourceModel>> Quotas { get; set; }
    }
}
