namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class ConsumedQuotaReportDto : StatusDto
    {
        /// <summary>
        /// The resources the user holds (as a pick list) and what is consumed of each.
        /// </summary>
        public List<NDropDownDto> AppUsers { get; set; }
        public List<CustomVisit> CustomVisitsDict { get; set; }

        public List<ConsumedQuotaResourceDto> ReportResources { get; set; }
    }
}
