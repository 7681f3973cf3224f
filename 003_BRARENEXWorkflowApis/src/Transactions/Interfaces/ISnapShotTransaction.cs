using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SnapShot;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The panel's records of the cloud virtual machines' snapshots.
    /// </summary>
    public interface ISnapShotTransaction
    {
        /// <summary>
        /// The snapshot of this id, null when there is none.
        /// </summary>
        CloudSnapShotDetailDto GetSnapShotDetail(int snapshotId);
        CloudSnapShotDetailDto AddSnapShotDetail(CloudSnapShotDetailDto snapshot);
        StatusDto UpdateSnapShotApplyDate(int snapshotId);
        StatusDto DeleteSnapShotDetail(int snapshotId, int apiUserId);
        CloudSnapShotsDto ListVmSnapShots(int virtualMachineId);
    }
}
