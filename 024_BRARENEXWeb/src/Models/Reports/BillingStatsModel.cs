/*
 * Holds a billing summary as settable properties: invoice counts by state, each with a decimal
 * total, plus revenue, income due, consumed and remaining funds, taxes paid and currency details.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingStatsModel:TemplateModel
    {
        public int TotalInvoices { get; set; }

        /// <summary>
        /// Counts are ints and money totals are decimals, so the amounts avoid binary
        /// floating-point rounding.
        /// </summary>
        public int TotalDueInvoices { get; set; }

        public decimal TotalDueInvoicesAmount { get; set; }

        public int TotalPaidInvoices { get; set; }

        public decimal TotalPaidInvoicesAmount { get; set; }

        public int TotalCancelledInvoices { get; set; }

        public decimal TotalCancelledInvoicesAmount { get; set; }

        public int TotalChargedBackInvoices { get; set; }

        public decimal TotalChargedBackInvoicesAmount { get; set; }

        public decimal TotalRevenue { get; set; }

        public decimal IncomeDue { get; set; }

        public decimal ConsumedFunds { get; set; }

        public decimal RemainingFunds { get; set; }

        public decimal TotalTaxesPaid { get; set; }

        public string CurrencySymbol { get; set; }

        public string CurrencyCode { get; set; }

    }
}
