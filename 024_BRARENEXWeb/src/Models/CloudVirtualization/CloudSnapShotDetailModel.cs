/*
 * Describes one virtual machine snapshot under StatusModel, with both a numeric SnapShotId and a
 * string SnapShotGUId, and turns its date into display text.
 */
using System;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
   public class CloudSnapShotDetailModel :StatusModel
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotGUId { get; set; }

        public int SnapShotId { get; set; }
        public string SnapShotName { get; set; }
        public string Description { get; set; }
        public string VirtualMachineName { get; set; }
        public DateTime Dated { get; set; }

        /// <summary>
        /// A date that has been set renders in sortable "s" form (yyyy-MM-ddTHH:mm:ss). An unset
        /// DateTime.MinValue falls back to the current culture's default ToString.
        /// </summary>
        public string DateTaken => this.Dated != DateTime.MinValue ? this.Dated.ToString("s") : this.Dated.ToString();
    }
}
