/*
 * Carries one sold item's billing row: recurring price and discounts, invoice and payment dates,
 * quantity, reminder and alert flags, and a deletion marker. It holds data only, and none of its
 * members computes anything.
 */
namespace BRARENEX.Web.Models.Plan
{
    using System;

    public class SoldItemBillingDetailsModel
    {
        public int SoldItemBillingDetailId { get; set; }

        public int SourceItemId { get; set; }

        public int SellableItemTypeId { get; set; }

        public int ItemRecurringDurationId { get; set; }

        public int RecurringDurationId { get; set; }

        public decimal RecurringPrice { get; set; }

        public decimal SetupDiscount { get; set; }

        public decimal RecurringDiscount { get; set; }

        /// <summary>
        /// These three dates are nullable, so a row may lack any of them.
        /// </summary>
        public DateTime? DueSince { get; set; }

        public DateTime? NextInvoiceDate { get; set; }

        public DateTime? PaidTillDate { get; set; }

        public int Quantity { get; set; }

        public bool ReminderSent { get; set; }

        public bool AlertSent { get; set; }

        public bool IsDeleted { get; set; }

        public string Flag { get; set; }
    }
}
