/*
 * Plain property bag that extends StatusModel with a virtual machine's id and name plus a snapshot
 * id and date.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudApplySnapShotModel : StatusModel
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public DateTime Dated { get; set; }
    }
}
