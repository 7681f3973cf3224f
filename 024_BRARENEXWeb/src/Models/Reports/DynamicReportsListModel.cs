/*
 * Holds a list of dynamic report definitions plus a total record count for pagination.
 */
namespace BRARENEX.Web.Models.Reports
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    public class DynamicReportsListModel : PaginationModel
    {
        public IList<DynamicReportsModel> DynamicReports { get; set; }

        public int TotalRecords { get; set; }

    }
}
