/*
 * Returns a dynamic report's rows and derives from StatusDto, with each row held as a
 * string-to-string dictionary. Rows can sit in two separate properties, the Data array and the
 * Report list, and filling one leaves the other null.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using Shared;

    public class DynamicReporResultDto : StatusDto
    {
        /// <summary>
        /// The account the rows belong to and the rows (uuid, columnId, dataid, value, jtRecordCount).
        /// </summary>
        public string AccountNo { get; set; }
        public Dictionary<string, string>[] Data { get; set; }

        private int userId;
        private string reportName;
        /// <summary>
        /// TotalRecords is set on its own, and nothing ties it to the number of rows in Report or
        /// Data.
        /// </summary>
        private int totalRecords;
        private List<Dictionary<string, string>> report;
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

        public int TotalRecords
        {
            get { return this.totalRecords; }
            set { this.totalRecords = value; }
        }

        public List<Dictionary<string, string>> Report
        {
            get { return this.report; }
            set { this.report = value; }
        }
    }
}
