/*
 * Pairs a list of dynamic report filters with a separate TotalRecords count and inherited status.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class DynamicReportFilterListModel : StatusModel
    {
        public IList<DynamicReportFilterModel> Filters { get; set; }
        public int TotalRecords { get; set; }
    }
}
