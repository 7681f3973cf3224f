/*
 * Carries a virtual machine's id and name, a snapshot id and a date, on top of what StatusDto
 * provides.
 */
using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SnapShot
{
    public class ApplySnapShotDto : StatusDto
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public DateTime Dated { get; set; }
    }
}
