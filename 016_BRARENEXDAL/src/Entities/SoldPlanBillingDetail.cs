/*
 * Holds the billing state of one sold plan, keyed by SoldPlanId. It carries invoice and paid-till
 * dates, due and paid status as text, the recurring duration, and prices and discounts as
 * decimals.
 */
using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SoldPlanBillingDetail : BusinessBaseObject
    {
        public int SoldPlanId { get; set; }
        /// <summary>
        /// Nullable, so an unset date stays null rather than taking a default date.
        /// </summary>
        public DateTime? NextInvoiceDate { set; get; }
        public DateTime? PaidTillDate { set; get; }
        public string DueSince { get; set; }
        public string PaidStatus { get; set; }
        public string RecurringDuration { get; set; }
        public decimal PerMonthRecurringPrice { get; set; }
        public decimal RecurringPrice { get; set; }
        public int RecurringDurationId { get; set; }
        public decimal SetupDiscount { get; set; }
        public decimal RecurringDiscount { get; set; }
    }
}
