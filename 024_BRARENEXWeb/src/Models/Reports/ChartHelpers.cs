using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// Helpers of the panel's statistics pages.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// The data of a bar chart as JSON: the axis titles, then each bar's label and value.
        /// </summary>
        public static string GetChartData(IEnumerable<ResourceStatsModel> stats, string xTitle, string yTitle)
        {
            return JsonConvert.SerializeObject(new
            {
                xTitle,
                yTitle,
                data = (stats ?? Enumerable.Empty<ResourceStatsModel>()).Select(s => new { label = s.Label, value = s.Value }).ToList()
            });
        }
    }
}
