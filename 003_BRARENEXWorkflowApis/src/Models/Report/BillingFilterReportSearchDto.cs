using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// Search filters for a user's saved billing report filters, with paging inherited from
    /// PaginationDto.
    /// </summary>
    public class BillingFilterReportSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public int BillingReportGroupId { get; set; }
        public int UserBillingReportId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// IsDisabled is an int, not a bool, so any value other than the expected flags passes
        /// through unchecked.
        /// </summary>
        public int IsDisabled { get; set; }
        public DateTime InvoicesDueSince { get; set; }
        public decimal WalletAmount { get; set; }
        public string WalletAmountOperator { get; set; }
        public string ReportName { get; set; }
        public string FilterUrl { get; set; }
    }
}
