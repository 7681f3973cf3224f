/*
 * Data carriers with the same shapes as the cloud snapshot types: a snapshot summary, a list
 * result pairing detail records with a count, and the detail record, all inheriting StatusDto. The
 * detail record here lacks the cloud id and the owner's name and email.
 */
namespace BRARENEX.Workflow.Apis.Models.SnapShot
{
    public class SnapShotDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public System.DateTime Dated { get; set; }
    }

    public class SnapShotsDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public SnapShotsDto() {
        }

        public System.Collections.Generic.IList<BRARENEX.Workflow.Apis.Models.SnapShot.SnapShotDetailDto> SnapShotList { get; set; }
        public int TotalRecords { get; set; }
    }

    public class SnapShotDetailDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public SnapShotDetailDto() {
        }

        public int VirtualMachineId { get; set; }
        public string SnapShotGUId { get; set; }
        public int SnapShotId { get; set; }
        public string SnapShotName { get; set; }
        public string Description { get; set; }
        public string VirtualMachineName { get; set; }
        public System.DateTime Dated { get; set; }

        /// <summary>
        /// As on the cloud detail type, this keeps ApiUserId out of the data handled by serializers
        /// that honor IgnoreDataMember.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public int ApiUserId { get; set; }
    }
}
