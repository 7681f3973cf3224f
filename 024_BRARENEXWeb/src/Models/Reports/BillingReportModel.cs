/*
 * Holds one user's billing totals as decimals, with a formatted text form of each amount. Every
 * text form is computed through OnlyNumber.FormatNumber each time it is read, so it follows the
 * current decimal value.
 */
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingReportModel : TemplateModel
    {
        public int UserId { get;set; }
        public string UserName { get; set; }
        public int TotalSoldPlans { get; set; }
		public int TotalInvoices { get; set; }
		public decimal Balance { get; set; }
		public decimal TotalPaymentsReceived { get; set; }
		public decimal CreditLimit { get; set; } 

        /// <summary>
        /// Nothing is cached, so a change to Balance shows on the next read.
        /// </summary>
        public string BalanceString => OnlyNumber.FormatNumber(Balance);
        public string CreditLimitString => OnlyNumber.FormatNumber(CreditLimit);

        public decimal TotalInvoiceAmounts { get; set; }
        public string TotalInvoiceAmountsCurrency => OnlyNumber.FormatNumber(TotalInvoiceAmounts);
        /// <summary>
        /// Formats TotalPaymentsReceived. It holds no separate cash figure of its own.
        /// </summary>
        public string TotalCashReceived => OnlyNumber.FormatNumber(TotalPaymentsReceived);
        public decimal TotalUnbilledAmount { get; set; }
        public string TotalUnbilledAmountString => OnlyNumber.FormatNumber(TotalUnbilledAmount);
        public decimal TotalPaidInvoicesAmount { get; set; }
        public string TotalPaidInvoicesAmountString => OnlyNumber.FormatNumber(TotalPaidInvoicesAmount);
        public decimal TotalDueInvoicesAmount { get; set; }
        public string TotalDueInvoicesAmountString => OnlyNumber.FormatNumber(TotalDueInvoicesAmount);
    }
}
