using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    /// <summary>
    /// Add result reporting the created machine's id alongside the status fields.
    /// </summary>
    public class CloudVmAddUpdateResultDto : StatusDto
    {
        public int VirtualMachineId { get; set; }
    }
}
