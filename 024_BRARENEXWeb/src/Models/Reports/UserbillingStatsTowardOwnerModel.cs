/*
 * Holds payable-side billing totals: a count of payable items with their amount and taxes, plus
 * totals of purchased subscriptions, payments, purchases, the wallet balance and the unbilled
 * amount.
 */
namespace BRARENEX.Web.Models.Reports
{
    public class UserbillingStatsTowardOwnerModel : Shared.TemplateModel
    {
        /// <summary>
        /// Only this count is an int; every other figure here is a decimal.
        /// </summary>
        public int TotalPayableItems { get; set; }
        public decimal TotalPayableAmount { get; set; }
        public decimal TotalTaxesOnPayableAmount { get; set; }
        public decimal TotalPurchasedSubscriptionsAmount { get; set; }
        public decimal TotalPayments { get; set; }
        public decimal TotalPurchasedAmount { get; set; }
        public decimal WalletAmount { get; set; }
        public decimal TotalUnbilledAmount { get; set; }
    }
}
