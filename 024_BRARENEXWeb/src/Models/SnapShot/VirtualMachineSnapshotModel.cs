/*
 * Plain snapshot record with a string Id, a ParentId that points to another snapshot, and an
 * IsCurrent flag.
 */
using System;

namespace BRARENEX.Web.Models.SnapShot
{
    public class VirtualMachineSnapshotModel
    {
        public DateTime Created { get; set; }
        public string Id { get; set; }
        public bool IsCurrent { get; set; }
        public string Name { get; set; }
        public string ParentId { get; set; }     
    }
}
