/*
 * Bundles a list of CloudSnapShotDetailModel entries with TotalRecords, a virtual machine id, a
 * name and a description, on top of StatusModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
   public class CloudSnapShotsModel :StatusModel
    {
        /// <summary>
        /// Null until assigned, because no constructor creates it.
        /// </summary>
        public IList<CloudSnapShotDetailModel> SnapShotList { get; set; }
        public int TotalRecords { get; set; }
        public int VirtualMachineId { get; set; }
        public string SnapShotName { get; set; }

        public string Description { get; set; }



    }
}
