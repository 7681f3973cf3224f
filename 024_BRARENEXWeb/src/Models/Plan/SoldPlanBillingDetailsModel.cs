/*
 * Holds the billing figures and dates for one sold plan: prices, discounts, recurring duration,
 * invoice and payment dates, paid status and quantity. Each property is a plain get/set over a
 * private backing field, and the class has no logic of its own. SoldPlanModel creates one of these
 * in its constructor and reads its dates and prices to build its formatted string properties.
 */
using BRARENEX.Common;
using BRARENEX.Web.Attributes.Validation;
using Newtonsoft.Json;
using System;
using System.Runtime;
using System.Security.Principal;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class SoldPlanBillingDetailsModel
    {
        private int recurringDurationId;
        private int soldPlanId;
        private int itemBillingDetailId;
        private int planRecurringDurationId;
        private decimal setupDiscount;
        private decimal recurringPrice;
        /// <summary>
        /// The per-month price is stored on its own and is not derived from RecurringPrice here.
        /// SoldPlanModel only formats the two values separately.
        /// </summary>
        private decimal perMonthRecurringPrice;
        private string recurringDuration;
        private decimal recurringDiscount;
        /// <summary>
        /// These dates are nullable, so a missing date stays null rather than DateTime.MinValue.
        /// SoldPlanModel passes them unchanged to the BelleMex helpers.
        /// </summary>
        private DateTime? nextInvoiceDate;
        private DateTime? paidTillDate;
        private string paidStatus;
        private DateTime? dueSince;
        private int quantity;

         public int RecurringDurationId { get => recurringDurationId; set => recurringDurationId = value; }

        public int SoldPlanId { get => soldPlanId; set => soldPlanId = value; }

        public int ItemBillingDetailId { get => itemBillingDetailId; set => itemBillingDetailId = value; }
        public int PlanRecurringDurationId { get => planRecurringDurationId; set => planRecurringDurationId = value; }

        /// <summary>
        /// Decimal is a value type, so this property holds 0 when no value is supplied, never null.
        /// </summary>
        [LocalizedRequired("sold-plans", "JS9")]
        public decimal SetupDiscount { get => setupDiscount; set => setupDiscount = value; }
        public decimal RecurringPrice { get => recurringPrice; set => recurringPrice = value; }
        public decimal PerMonthRecurringPrice { get => perMonthRecurringPrice; set => perMonthRecurringPrice = value; }
        public string RecurringDuration { get => recurringDuration; set => recurringDuration = value; }
        [LocalizedRequired("sold-plans", "JS10")]
        public decimal RecurringDiscount { get => recurringDiscount; set => recurringDiscount = value; }
        public DateTime? NextInvoiceDate { get => nextInvoiceDate; set => nextInvoiceDate = value; }
        public DateTime? PaidTillDate { get => paidTillDate; set => paidTillDate = value; }
        public string PaidStatus { get => paidStatus; set => paidStatus = value; }
        public DateTime? DueSince { set => dueSince = value; get => dueSince; }
        /// <summary>
        /// Like the two discounts, this value-type property defaults to 0 when unset.
        /// </summary>
        [LocalizedRequired("sold-plans", "JS11")]
        public int Quantity { get => quantity; set => quantity = value; }
    }
}
