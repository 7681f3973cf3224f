namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// Search input of the quota reports; ResourcesNames carries several resource names in one
    /// value.
    /// </summary>
    public class QuotaReportSearchDto
    {
        public int UserId { get; set; }
        public string ResourcesNames { get; set; }
        public string ProviderName { get; set; }
        public string ResourceComponent { get; set; }
        public string ServerRole { get; set; }
        public bool IsComposite { get; set; }
        public string PlatForm { get; set; }
    }
}
