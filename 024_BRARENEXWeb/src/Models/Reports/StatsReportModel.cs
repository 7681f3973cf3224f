/*
 * Holds billing statistics for one resource as a list of amounts, each with date text.
 */
namespace BRARENEX.Web.Models.Reports
{
    using System.Collections.Generic;

    public class StatsReportModel
    {
        public string ResourceName { get; set; }

        public string ResourceDisplayName { get; set; }

        public List<StatsReportDurationWiseModel> BiilingStats { get; set; }
    }

    public class StatsReportDurationWiseModel
    {
        public decimal Amount { get; set; }     

        /// <summary>
        /// The date is kept as display text, not as a date value.
        /// </summary>
        public string DateText { get; set; }
    }
}
