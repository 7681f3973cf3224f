using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// Search filters for the billing report list, with paging inherited from PaginationDto; a new
    /// instance starts with the dashboard flag and customers-only filter switched on.
    /// </summary>
    public class BillingReportSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int OwnerId { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int ReportId { get; set; }
        public string ReportName { get; set; }
        public string Flag { get; set; }
        public bool BillingDashboardFlag { get; set; } = true;
        /// <summary>
        /// Nullable so that leaving it unset stays distinct from an explicit false.
        /// </summary>
        public bool? DirectChild { get; set; }
        public bool CustomersOnly { get; set; } = true;
        /// <summary>
        /// Both date bounds are nullable, so either end of the range may be left open.
        /// </summary>
        public DateTime? ToDate { get; set; }
        public DateTime? FromDate { get; set; }
    }
}
