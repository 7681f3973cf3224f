/*
 * Adds a last job id, a machine GUID and a target VHD path to the members inherited from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineOperationsStatusDto : StatusDto
    {
        public string LastJobId { get; set; }
        public string MachineGuid { get; set; }
        public string TargetVhdPath { get; set; }
    }
}
