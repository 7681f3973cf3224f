/*
 * Describes one snapshot of a virtual machine: the machine's id and name, the snapshot's string id
 * and its date.
 */
using System;
using BRARENEX.Web.Models.Shared;
 
namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudTakeSnapShotModel : StatusModel
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public DateTime Dated { get; set; }
    }
}
