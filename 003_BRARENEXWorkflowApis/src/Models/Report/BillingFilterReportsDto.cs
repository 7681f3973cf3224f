using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One page of saved billing report filters; TotalRecords counts every match.
    /// </summary>
    public class BillingFilterReportsDto : StatusDto
    {
        /// <summary>
        /// The page of reports, under the name the panel reads.
        /// </summary>
        public IList<BillingFilterReportDto> BillingFilterReports => BillingFilterReport ?? new List<BillingFilterReportDto>();
        public int TotalRecords => TotalCount;
        public List<BillingFilterReportDto> BillingFilterReport { get; set; }
        public int PageSize { get; set; }
        public int CurrentPage { get; set; }
        public int TotalCount { get; set; }
        public double TotalPages { get; set; }
    }
}
