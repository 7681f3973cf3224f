using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One page of billing reports; TotalRecords counts every match.
    /// </summary>
    public class BillingReportsDto : StatusDto
    {
        public List<BillingReportDto> BillingReports { get; set; }
        public int TotalRecords { get; set; }
    }
}
