/*
 * Holds one machine's traffic counts for one date, with the date kept as a string.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.IO.VirtualizationIO
{
    public class VpsBandwidthUsageRecordDto
    {
        public string MachineName { get; set; }
        public string Date { get; set; }
        public long InputTraffic { get; set; }
        public long OutputTraffic { get; set; }
        /// <summary>
        /// Set on its own; nothing here derives it from the input and output values.
        /// </summary>
        public long TotalTraffic { get; set; }
    }
}
