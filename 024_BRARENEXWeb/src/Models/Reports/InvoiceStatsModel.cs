/*
 * Holds invoice totals as pairs of a count and the decimal sum of those invoices' amounts, once
 * for all invoices and once for each status: due, paid, partially paid, cancelled and charged
 * back.
 */
namespace BRARENEX.Web.Models.Reports
{
    public class InvoiceStatsModel : Shared.TemplateModel
    {
        public int TotalInvoices { get; set; }
        /// <summary>
        /// Decimal keeps these sums in base ten, so amounts such as 0.10 add up without binary
        /// rounding.
        /// </summary>
        public decimal TotalInvoiceAmounts { get; set; }
        public int TotalDueInvoices { get; set; }
        public decimal TotalDueInvoicesAmount { get; set; }
        public int TotalPaidInvoices { get; set; }
        public decimal TotalPaidInvoicesAmount { get; set; }
        public int TotalPartiallyPaidInvoices { get; set; }
        public decimal TotalPartiallyPaidInvoicesAmount { get; set; }
        public int TotalCancelledInvoices { get; set; }
        public decimal TotalCancelledInvoicesAmount { get; set; }
        public int TotalChargedBackInvoices { get; set; }
        public decimal TotalChargedBackInvoicesAmount { get; set; }
    }
}
