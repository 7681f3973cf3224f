namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// Search input of the quota reports; ResourcesNames carries several resource names in one
    /// value.
    /// </summary>
    public class QuotaReportSearchDto
    {
        /// <summary>
        /// The report's period (either end open when not given), its page size (none: the dashboard's
        /// summary of the period) and the number of rows found, written back by the report.
        /// IsLast asks the consumed quota for the last day only.
        /// </summary>
        public System.DateTime? FromDate { get; set; }
        public System.DateTime? ToDate { get; set; }
        public int? PageSize { get; set; }
        public int? RecordsCount { get; set; }
        public bool IsLast { get; set; }

        public int UserId { get; set; }
        public string ResourcesNames { get; set; }
        public string ProviderName { get; set; }
        public string ResourceComponent { get; set; }
        public string ServerRole { get; set; }
        public bool IsComposite { get; set; }
        public string PlatForm { get; set; }
    }
}
