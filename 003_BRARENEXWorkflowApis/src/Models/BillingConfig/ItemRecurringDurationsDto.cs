namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Web;

    public class ItemRecurringDurationsDto : StatusDto
    {
        #region Public Properties

        public int ItemRecurringDurationId { get; set; }

        public int RecurringDurationId { get; set; }

        /// <summary>
        /// Months per recurring cycle, with RecurringPrice charged once per cycle.
        /// </summary>
        public int RecurringMonths { get; set; }

        public decimal RecurringPrice { get; set; }

        public bool IsDefault { get; set; }

        public string RecurringDuration { get; set; }

        /// <summary>
        /// The days the duration covers: 365 for each whole year and 30 for each further month.
        /// </summary>
        public int NumberofDays => RecurringMonths / 12 * 365 + RecurringMonths % 12 * 30;
        #endregion
    }
}
