/*
 * Carries search input for dynamic reports: group, report and filter ids, a name, free text and a
 * filter list, plus inherited paging.
 */
namespace BRARENEX.Web.Models.Reports
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.Shared;

    public class DynamicReportsSearchModel :PaginationModel
    {
        public int GroupId { get; set; }


        public int ReportId { get; set; }

        public int FilterId { get; set; }


        public string DynamicReportName { get; set; }
        public string SearchString { get; set; }
        public List<DynamicReportFilterModel> FilterCollection { get; set; }

    }
}
