namespace BRARENEX.Web.Models.Reports
{
    public class IncomeStatsModel : Shared.TemplateModel
    {
        /// <summary>
        /// This is an int count of invoices, unlike the decimal amount of the same name in
        /// FundsStatsModel.
        /// </summary>
        public int TotalInvoiceAmounts { get; set; }
        public decimal TotalRevenue { get; set; }
        public decimal IncomeDue { get; set; }
        public decimal TotalPaymentsReceived { get; set; }
        public int TotalSubscriptionsCount { get; set; }
        public decimal TotalSubscriptionsAmount { get; set; }
        public decimal TotalTaxes { get; set; }
    }
}
