using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One page of saved billing report filters; TotalRecords counts every match.
    /// </summary>
    public class BillingFilterReportsDto : StatusDto
    {
        public IList<BillingFilterReportDto> BillingFilterReports { get; set; }
        public int TotalRecords { get; set; }
    }
}
