/*
 * Holds one page of dynamic report columns plus a total record count, alongside inherited
 * pagination settings.
 */
namespace BRARENEX.Web.Models.Reports
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    public class DynamicReportsColumnsModel : PaginationModel
    {
        public IList<DynamicReportColumnModel> DynamicReportsColumn { get; set; }

        public int TotalRecords { get; set; }

    }
}
