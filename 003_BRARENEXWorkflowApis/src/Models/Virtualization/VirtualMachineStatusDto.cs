/*
 * Extends StatusDto with one string property holding a virtual machine's status.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineStatusDto : StatusDto
    {
        public string VirtualMachineStatus { get; set; }
    }
}
