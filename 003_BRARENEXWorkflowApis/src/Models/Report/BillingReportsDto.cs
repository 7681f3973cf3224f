using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One page of billing reports; TotalRecords counts every match.
    /// </summary>
    public class BillingReportsDto : StatusDto
    {
        /// <summary>
        /// The lines of the view the search gave (the user's, else the owner's), as the panel reads them.
        /// </summary>
        public List<BillingReportDto> BillingReports => BillingReportByUser ?? BillingReportByOwner;
        public int TotalRecords => BillingReports?.Count ?? 0;

        /// <summary>
        /// The machine types counted for the owner or for the user the search names.
        /// </summary>
        public MachineTypeDto MachineType { get; set; }
        public List<BillingReportDto> BillingReportByOwner { get; set; }
        public List<BillingReportDto> BillingReportByUser { get; set; }
    }
}
