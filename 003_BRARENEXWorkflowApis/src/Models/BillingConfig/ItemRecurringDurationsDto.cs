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
        #endregion
    }
}
