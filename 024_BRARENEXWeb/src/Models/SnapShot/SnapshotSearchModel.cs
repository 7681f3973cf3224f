/*
 * Paging query that narrows snapshot lookups by virtual machine id and snapshot id.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SnapShot
{
    public class SnapshotSearchModel : PaginationModel
    {
        public int VirtualMachineId { get; set; }

        public int SnapShotId { get; set; }

        public SnapshotSearchModel()
        { }
    }
}
