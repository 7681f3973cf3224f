using System;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// How many of an owner's billing reports stand in one invoice status, with the next invoice date.
    /// </summary>
    public class InvoiceStatusDto
    {
        public int InvoiceStatusId { get; set; }
        public int InvoiceCount { get; set; }
        public string InvoiceStatusName { get; set; }
        public DateTime NextInvoiceDate { get; set; }
        public int BillingDueDays { get; set; }
    }
}
