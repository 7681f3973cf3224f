/*
 * Holds a billing report result as per-resource rows plus a flat list of period entries.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class BiilingStatsReportDto : StatusDto
    {
        public List<BiilingStatsDurationWiseDto> BillingStatsReport { get; set; }
        /// <summary>
        /// Starts as an empty list, unlike BillingStatsReport, which stays null until set.
        /// </summary>
        public List<BiilingStateDurationDto> BillingStates { get; set; } = new List<BiilingStateDurationDto>();
    }
}
