using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class BandwidthUsageReportDto : StatusDto
    {        
        /// <summary>
        /// One Label and Value entry for each point of the report.
        /// </summary>
        public IList<BandwidthsUsageDto> BandwidthReport { get; set; }

        /// <summary>
        /// The chart: its series (Download, Upload, Total) and the labels their points line up with.
        /// </summary>
        public List<BandwidthsUsageDto> datasets { get; set; }
        public List<string> labels { get; set; }
    }
}
