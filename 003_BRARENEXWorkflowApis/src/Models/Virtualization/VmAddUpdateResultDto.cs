/*
 * Carries a virtual machine id and a resource quantity violation report alongside the inherited
 * status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VmAddUpdateResultDto : StatusDto
    {
        public int VirtualMachineId { get; set; }
         public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
