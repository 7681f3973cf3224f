/*
 * Carries invoice report figures beside whatever StatusDto supplies: an overall invoice count and
 * amount, then a count with its decimal amount for each status: due, paid, partially paid,
 * cancelled and charged back.
 */
#region Usings
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class InvoiceStatsDto : StatusDto
    {
        #region Properties
        /// <summary>
        /// Like every property here, this starts at zero until set; counts are int and amounts are
        /// decimal.
        /// </summary>
        public int TotalInvoices { get; set; }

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
        #endregion
    }
}
