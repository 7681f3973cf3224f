/*
 * Wraps a list of snapshots together with the StatusDto fields; the list stays null until
 * assigned.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// VirtualMachineSnapshotsListDto
    /// </summary>
    public class VirtualMachineSnapshotsListDto : StatusDto
    {
        public IList<VirtualMachineSnapshotDto> SnapShotsList { get; set; }
    }
}
