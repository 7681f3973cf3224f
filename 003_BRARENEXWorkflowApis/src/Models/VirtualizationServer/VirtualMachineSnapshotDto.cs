/*
 * Describes one virtual machine snapshot, linked to its parent through ParentId, plus the fields
 * inherited from StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System;
    using BRARENEX.Workflow.Apis.Models.Shared;
    /// <summary>
    /// VirtualMachineSnapshotDto
    /// </summary>
    public class VirtualMachineSnapshotDto : StatusDto
    {
        public DateTime Created { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Defaults to true until a caller sets it false.
        /// </summary>
        public bool IsCurrent { get; set; } = true;

        public string Name { get; set; }

        public string ParentId { get; set; }
    }
}
