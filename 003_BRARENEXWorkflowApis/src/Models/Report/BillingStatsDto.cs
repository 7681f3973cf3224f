/*
 * Carries billing report figures beside whatever StatusDto supplies: invoice counts per status,
 * each paired with a decimal amount, plus revenue, income due, fund and tax totals.
 */
#region Usings
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class BillingStatsDto : StatusDto
    {
        #region Properties
        /// <summary>
        /// Each property is zero until set; counts are int and money is decimal, keeping cents
        /// exact.
        /// </summary>
        public int TotalInvoices { get; set; }
        public int TotalDueInvoices { get; set; }
        public decimal TotalDueInvoicesAmount { get; set; }
        public int TotalPaidInvoices { get; set; }
        public decimal TotalPaidInvoicesAmount { get; set; }
        public int TotalCancelledInvoices { get; set; }
        public decimal TotalCancelledInvoicesAmount {get;set;}
        public int TotalChargedBackInvoices { get; set; }
        public decimal TotalChargedBackInvoicesAmount { get; set; }
        public decimal TotalRevenue { get; set; }
        public decimal IncomeDue { get; set; }
        public decimal ConsumedFunds { get; set; }
        public decimal RemainingFunds { get; set; }
        public decimal TotalTaxesPaid { get; set; }
        #endregion
    }
}
