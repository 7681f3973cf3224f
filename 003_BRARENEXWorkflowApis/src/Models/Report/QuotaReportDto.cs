namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Resource;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Quota report rows, with the full resource set alongside them.
    /// </summary>
    public class QuotaReportDto : StatusDto
    {
        public List<QuotaResourceDto> ReportResources { get; set; }
        public ResourcesDto AllResources { get; set; }
    }
}
