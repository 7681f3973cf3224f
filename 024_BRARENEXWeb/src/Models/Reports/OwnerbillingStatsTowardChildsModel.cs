/*
 * Holds receivable-side billing totals: a count of receivable items with their amount and taxes,
 * plus totals of sold subscriptions, receipts, sales and customers' wallet balance.
 */
namespace BRARENEX.Web.Models.Reports
{
    public class OwnerbillingStatsTowardChildsModel : Shared.TemplateModel
    {
        /// <summary>
        /// Only this count is an int; every other figure here is a decimal.
        /// </summary>
        public int TotalRecievableItems { get; set; }
        public decimal TotalRecievableAmount { get; set; }
        public decimal TotalTaxesOnRecievableAmount { get; set; }
        public decimal TotalSoldSubscriptionsAmount { get; set; }
        public decimal TotalReceipts { get; set; }
        public decimal TotalSalesAmount { get; set; }
        public decimal CustomersWalletAmount { get; set; }
    }
}
