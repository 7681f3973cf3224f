using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class BandwidthsUsageDto : StatusDto
    {
        /// <summary>
        /// Skipped by data-contract serializers; the Label and Value pair forms the reported data
        /// point.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
        public string Label { get; set; }
        public double Value { get; set; }

        /// <summary>
        /// A row of the graph procedure: its period's key (Formatted), its label (RetFormat) and
        /// the bytes of that period.
        /// </summary>
        public string Formatted { get; set; }
        public string RetFormat { get; set; }
        public double Download { get; set; }
        public double Upload { get; set; }
        public double Total { get; set; }

        /// <summary>
        /// A series of the chart: its label, colours and points.
        /// </summary>
        public string label { get; set; }
        public string backgroundColor { get; set; }
        public string borderColor { get; set; }
        public string pointBackgroundColor { get; set; }
        public string pointBorderColor { get; set; }
        public string pointHoverBackgroundColor { get; set; }
        public string pointHoverBorderColor { get; set; }
        public bool fill { get; set; }
        public List<double> data { get; set; }
        public bool isTotal { get; set; }
    }
}
