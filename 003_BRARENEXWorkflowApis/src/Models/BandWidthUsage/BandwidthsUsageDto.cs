using BRARENEX.Workflow.Apis.Models.Shared;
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
    }
}
