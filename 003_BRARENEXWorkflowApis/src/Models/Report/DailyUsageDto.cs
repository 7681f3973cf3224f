namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System;

    /// <summary>
    /// A single day's usage count, with the day carried as preformatted text.
    /// </summary>
    public class DailyUsageDto
    {
        /// <summary>
        /// Int64 so large daily totals do not overflow an int.
        /// </summary>
        private Int64 count;
        /// <summary>
        /// The date stays a string, so sorting or comparing it depends on the text format it was
        /// written in.
        /// </summary>
        private String dateText;
        public Int64 Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        public String DateText
        {
            get { return this.dateText; }
            set { this.dateText = value; }
        }
    }
}
