/*
 * Carries a virtual machine status string alongside the shared StatusDto fields.
 */
namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudVirtualMachineStatusDto : Shared.StatusDto
    {
        public string VirtualMachineStatus { get; set; }
    }
}
