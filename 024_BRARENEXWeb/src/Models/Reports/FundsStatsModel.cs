namespace BRARENEX.Web.Models.Reports
{
    public class FundsStatsModel : Shared.TemplateModel
    {
        /// <summary>
        /// Here this is a decimal sum, as in IncomeStatsModel.
        /// </summary>
        public decimal TotalInvoiceAmounts { get; set; }
        public decimal ConsumedFunds { get; set; }
        public decimal RemainingFunds { get; set; }
        public decimal TotalTaxes { get; set; }
        public decimal TotalPaymentsDone { get; set; }
        public int TotalSubscriptionsCount { get; set; }
        public decimal TotalSubscriptionsAmount { get; set; }
    }
}
