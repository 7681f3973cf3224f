namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Daily usage of each resource; Resources stays null until assigned.
    /// </summary>
    public class DailyResUsageReportDto : StatusDto
    {
        public List<DailyResUsageDto> Resources { get; set; }
    }
}
