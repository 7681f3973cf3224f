/*
 * One page of snapshot details for a virtual machine. TotalRecords is carried beside SnapShotList,
 * along with separate name and description fields and the inherited paging fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.SnapShot
{
    public class VirtualMachineSnapshotsListModel : PaginationModel
    {
        public int VirtualMachineId { get; set; }

        public IList<SnapShotDetailModel> SnapShotList { get; set; }

        public int TotalRecords { get; set; }

        public string SnapShotName { get; set; }

        public string Description { get; set; }

        public VirtualMachineSnapshotsListModel() { }
    }
}
