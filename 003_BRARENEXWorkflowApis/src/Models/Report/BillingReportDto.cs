using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One customer's billing totals.
    /// </summary>
    public class BillingReportDto : StatusDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int TotalSoldPlans { get; set; }
        public int TotalInvoices { get; set; }
        public decimal Balance { get; set; }
        public decimal TotalPaymentsReceived { get; set; }
        public decimal CreditLimit { get; set; }
        public decimal TotalInvoiceAmounts { get; set; }
        public decimal TotalUnbilledAmount { get; set; }
        public decimal TotalPaidInvoicesAmount { get; set; }
        public decimal TotalDueInvoicesAmount { get; set; }
        public decimal TotalCost { get; set; }
        public DateTime? DueDate { get; set; }
    }
}
