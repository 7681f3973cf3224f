/*
 * Summarizes a server's processor name, speed and utilization, uptime as text, and handle, process
 * and thread counts, plus inherited status members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class SystemSummaryDto : StatusDto
    {
        public int Utilization { get; set; }
        public uint Speed { get; set; }
        public string UpTime { get; set; }
        public int HandlesCount { get; set; }
        public int ProcessCount { get; set; }
        public string ProcessorName { get; set; }
        public int ThreadCount { get; set; }
    }
}
