namespace BRARENEX.Web.Models.BillingConfig
{
    public class ItemRecurringDurationsModel: Shared.TemplateModel
    {
        public int ItemRecurringDurationId { get; set; }
        public int RecurringDurationId { get; set; }
        public int RecurringMonths { get; set; }
        /// <summary>
        /// Null means no price has been set for this duration, which is distinct from a price of
        /// zero.
        /// </summary>
        public decimal? RecurringPrice { get; set; } = null;
        /// <summary>
        /// New instances start as the default duration unless the caller clears the flag.
        /// </summary>
        public bool IsDefault { get; set; } = true;
        public string RecurringDuration { get; set; }

        /// <summary>
        /// The days the duration covers: 365 for each whole year and 30 for each further month.
        /// </summary>
        public int DayCount => RecurringMonths / 12 * 365 + RecurringMonths % 12 * 30;

        /// <summary>
        /// The recurring price for one day of the duration, after the item's discount.
        /// </summary>
        public decimal AppliedCostPerDay { get; set; }

    }
}
