/*
 * Plain data carriers for cloud snapshot requests and replies, with no logic of their own. The
 * snapshot, apply and take types share one shape: a machine id, a snapshot id, a machine name and
 * a date. A search adds a machine id to the paging it inherits from PaginationDto, and a list
 * result pairs detail records with a record count. Every type except the search inherits
 * StatusDto, so each reply also carries whatever StatusDto holds.
 */
namespace BRARENEX.Workflow.Apis.Models.SnapShot
{
    public class CloudSnapShotDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public int VirtualMachineId { get; set; }
        /// <summary>
        /// Here the snapshot id is a string, while the detail type keeps an integer SnapShotId
        /// beside a separate string SnapShotGUId.
        /// </summary>
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public System.DateTime Dated { get; set; }
    }

    public class CloudSnapShotsDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public CloudSnapShotsDto() {
        }

        /// <summary>
        /// TotalRecords is set on its own and is not derived from this list's Count.
        /// </summary>
        public System.Collections.Generic.IList<BRARENEX.Workflow.Apis.Models.SnapShot.CloudSnapShotDetailDto> SnapShotList { get; set; }
        public int TotalRecords { get; set; }
    }

    public class CloudSnapShotDetailDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public CloudSnapShotDetailDto() {
        }

        public int VirtualMachineId { get; set; }
        public string SnapShotGUId { get; set; }
        public int SnapShotId { get; set; }
        public string SnapShotName { get; set; }
        public string Description { get; set; }
        public string VirtualMachineName { get; set; }
        public System.DateTime Dated { get; set; }

        /// <summary>
        /// Serializers that honor IgnoreDataMember, such as DataContractSerializer, neither read
        /// nor write ApiUserId, so it can only be set in code.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The snapshot's id at the cloud (the machine's, when it is being taken) and the user the
        /// machine belongs to, whom alerts about it go to.
        /// </summary>
        public string CloudId { get; set; }
        public string ApplicationUserName { get; set; }
        public string ApplicationUserEmail { get; set; }
    }

    public class CloudSnapShotSearchDto: BRARENEX.Workflow.Apis.Models.Shared.PaginationDto
    {
        public CloudSnapShotSearchDto() {
        }

        /// <summary>
        /// Narrows the search to one machine, while the page settings come from the inherited
        /// PaginationDto members.
        /// </summary>
        public int VirtualMachineId { get; set; }
    }

    public class CloudApplySnapShotDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public System.DateTime Dated { get; set; }
    }

    public class CloudTakeSnapShotDto: BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public int VirtualMachineId { get; set; }
        public string SnapShotId { get; set; }
        public string VirtualMachineName { get; set; }
        public System.DateTime Dated { get; set; }
    }
}
