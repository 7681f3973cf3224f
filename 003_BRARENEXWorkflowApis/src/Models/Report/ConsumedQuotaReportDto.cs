namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class ConsumedQuotaReportDto : StatusDto
    {
        public List<ConsumedQuotaResourceDto> ReportResources { get; set; }
    }
}
