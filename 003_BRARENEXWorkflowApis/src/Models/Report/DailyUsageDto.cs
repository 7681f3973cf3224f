/*
 * Carries one day's usage: a text date, an int count for each named quota resource, and a separate
 * 64-bit Count with its own DateText. Every member is a plain settable value, and none is derived
 * from another.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System;

    public class DailyUsageDto
    {
        /// <summary>
        /// The day (as text) and the count used that day of each quota resource.
        /// </summary>
        public string Date { get; set; }
        public int AppDays { get; set; }
        public int Branches { get; set; }
        public int EmailReports { get; set; }
        public int ExportReports { get; set; }
        public int Web2Forms { get; set; }
        public int FollowupPages { get; set; }
        public int GloabalDatabases { get; set; }
        public int HubDatabases { get; set; }
        public int Interfaces { get; set; }
        public int OrderForms { get; set; }
        public int WorkflowUsers { get; set; }

        /// <summary>
        /// Count is Int64, wider than the int resource counts, and nothing here computes it from
        /// them or ties DateText to Date.
        /// </summary>
        private Int64 count;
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
