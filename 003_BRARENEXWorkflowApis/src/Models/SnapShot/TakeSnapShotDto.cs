/*
 * Holds the same members as ApplySnapShotDto: machine id and name, snapshot id and date, plus
 * StatusDto's.
 */
using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SnapShot
{
    public class TakeSnapShotDto : StatusDto
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public DateTime Dated { get; set; }
    }
}
