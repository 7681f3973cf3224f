/*
 * Groups a virtual machine's id and name, one snapshot id and date, its snapshot details and a
 * CanTakeSnapShot flag, extending StatusModel.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudSnapShotModel : StatusModel
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public DateTime Dated { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so it exposes enumeration only, not indexing or a count.
        /// </summary>
        public System.Collections.Generic.IEnumerable<CloudSnapShotDetailModel> SnapShots { get; set; }
        public bool CanTakeSnapShot { get; set; }
    }
}
