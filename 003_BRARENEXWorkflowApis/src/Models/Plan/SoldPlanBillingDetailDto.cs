using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    /// <summary>
    /// Billing detail of one sold plan. UserId, Flag and ApiUserId are not serialized and are only
    /// set for the edit call, where Flag is A or D.
    /// </summary>
    public class SoldPlanBillingDetailDto : StatusDto
    {
        public int SoldPlanId { get; set; }
        public int RecurringDurationId { get; set; }
        public decimal SetupDiscount { get; set; }
        public decimal RecurringPrice { get; set; }
        /// <summary>
        /// Kept as a separate value next to RecurringPrice and RecurringDuration, so any change to
        /// price or duration must update all three together.
        /// </summary>
        public decimal PerMonthRecurringPrice { get; set; }
        public string RecurringDuration { get; set; }
        public decimal RecurringDiscount { get; set; }
        /// <summary>
        /// Nullable here, unlike the same dates in the search filter, so a plan without an invoice
        /// or payment date yields null.
        /// </summary>
        public DateTime? NextInvoiceDate { get; set; }
        public DateTime? PaidTillDate { get; set; }
        public string DueSince { get; set; }
        public int Quantity { get; set; }
        public string PaidStatus { get; set; }

        /// <summary>
        /// Use when calling Edit API function
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Use when calling Edit API function
        /// Valid Flags:
        /// A - Activate
        /// D - Disable/Depricate
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }

        /// <summary>
        /// Use when calling Edit API function
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
