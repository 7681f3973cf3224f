using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// The dynamic reports of one report group, as its page lists them.
    /// </summary>
    public class DynamicReports
    {
        public IList<DynamicReportsModel> DynamicReportsList { get; set; }
        public string DynamicReportGroup { get; set; }
        public int GroupId { get; set; }
    }
}
