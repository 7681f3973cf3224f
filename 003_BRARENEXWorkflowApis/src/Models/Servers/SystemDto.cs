/*
 * Groups a server's OS version, computer name, workgroup and system type with its disk list and
 * inherited status members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class SystemDto : StatusDto
    {
        public DiskListDto DiskList { get; set; }
        public string OsVersion { get; set; }
        public string ComputerName { get; set; }
        public string WorkGroup { get; set; }
        public string SystemType { get; set; }
    }
}
