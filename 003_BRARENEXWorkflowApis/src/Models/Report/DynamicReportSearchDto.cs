/*
 * Names a user and a report and carries the search parameters as an ordered list of
 * DReportKeyValue pairs.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;

    public class DynamicReportSearchDto
    {
        private int userId;
        private string reportName;
        /// <summary>
        /// Because this is a list and not a dictionary, the same key can appear more than once. It
        /// stays null until assigned.
        /// </summary>
        private List<DReportKeyValue> searchParams;
        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }

        public string ReportName
        {
            get { return this.reportName; }
            set { this.reportName = value; }
        }

        public List<DReportKeyValue> SearchParams
        {
            get { return this.searchParams; }
            set { this.searchParams = value; }
        }
    }
}
