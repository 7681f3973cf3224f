/*
 * Carries one page of dynamic report output as untyped rows, with the report name and record
 * total.
 */
namespace BRARENEX.Web.Models.Reports
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;
 
    public class DynamicReportResultModel : PaginationModel
    {
        public int UserId { get; set; }

        public int TotalRecords { get; set; }

        public string ReportName { get; set; }

        public List<object> Report { get; set; }

    }
}
