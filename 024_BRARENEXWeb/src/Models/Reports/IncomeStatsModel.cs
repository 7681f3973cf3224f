namespace BRARENEX.Web.Models.Reports
{
    public class IncomeStatsModel : Shared.TemplateModel
    {
        /// <summary>
        /// The decimal sum of the invoices' amounts, as the amount of the same name in
        /// FundsStatsModel.
        /// </summary>
        public decimal TotalInvoiceAmounts { get; set; }
        public decimal TotalRevenue { get; set; }
        public decimal IncomeDue { get; set; }
        public decimal TotalPaymentsReceived { get; set; }
        public int TotalSubscriptionsCount { get; set; }
        public decimal TotalSubscriptionsAmount { get; set; }
        public decimal TotalTaxes { get; set; }
    }
}
