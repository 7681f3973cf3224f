namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Daily usage of each resource; Resources stays null until assigned.
    /// </summary>
    public class DailyResUsageReportDto : StatusDto
    {
        /// <summary>
        /// The day's totals and the rows they add up.
        /// </summary>
        public DailyUsageDto TotalData { get; set; }
        public List<DailyUsageDto> DailyDataList { get; set; }

        public List<DailyResUsageDto> Resources { get; set; }
    }
}
