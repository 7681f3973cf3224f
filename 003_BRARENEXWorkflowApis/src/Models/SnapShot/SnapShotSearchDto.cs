/*
 * Adds one member, a virtual machine id, to what PaginationDto provides.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SnapShot
{
    public class SnapShotSearchDto : PaginationDto
    {
        public int VirtualMachineId { get; set; }
    }
}
