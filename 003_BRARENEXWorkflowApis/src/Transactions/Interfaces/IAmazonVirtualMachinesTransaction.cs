using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SnapShot;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Amazon cloud machines: create, update, move, power actions, snapshots and password fetch.
    /// </summary>
    public interface IAmazonVirtualMachinesTransaction
    {
        CloudVmAddUpdateResultDto AddAmazonVirtualMachine(CloudAddVmDto vmDetails, ServerRoleDto serverRoleSettings);
        /// <summary>
        /// Update, delete, power and snapshot calls take the access key, secret key and region
        /// directly, not a stored role.
        /// </summary>
        CloudVmAddUpdateResultDto UpdateAmazonVirtualMachine(string accessKeyId, string secretAccessKey, string region, CloudAddVmDto input);
        CloudVirtualMachineDto TransferAmazonVirtualMachine(TransferCloudVmDto input);
        CloudVirtualMachineDto GetAmazonVmDetails(int virtualMachineId);
        StatusDto DeleteAmazonVirtualMachine(string accessKeyId, string secretAccessKey, string region, CloudVirtualMachineDto vmDetails);
        CloudVirtualMachinesDto GetAllAmazonVirtualMachines(CloudVirtualMachineSearchDto searchDetails);
        CloudSnapShotDetailDto GetAmazonSnapShotDetail(int snapshotId);
        StatusDto ApplyAmazonSnapShot(CloudSnapShotDetailDto snapshot, string accessKeyId, string secretAccessKey, string region, string instanceId);
        CloudSnapShotDetailDto TakeAmazonSnapShot(CloudSnapShotDetailDto snapshot, string accessKeyId, string secretAccessKey, string region, string instanceId);
        StatusDto DeleteAmazonSnapShot(string accessKeyId, string secretAccessKey, string region, int snapShotId, int apiUserId);
        CloudSnapShotsDto ListAmazonSnapShots(int virtualMachineId);
        /// <summary>
        /// Start, shut down and restart also take the current vmStatus, so the caller passes in the
        /// state it last saw.
        /// </summary>
        StatusDto StartAmazonVirtualMachine(int virtualMachineId, string accessKeyId, string secretAccessKey, string regionName, string instanceId, string vmStatus);
        StatusDto ShutDownAmazonVirtualMachine(int virtualMachineId, string accessKeyId, string secretAccessKey, string regionName, string instanceId, string vmStatus);
        StatusDto RestartAmazonVirtualMachine(int virtualMachineId, string accessKeyId, string secretAccessKey, string regionName, string instanceId, string vmStatus);
        CloudVirtualMachineStatusDto GetAmazonVmCurrentState(int virtualMachineId, string accessKeyId, string secretAccessKey, string region, string instanceId);
        /// <summary>
        /// The password is fetched using both the stored machine id and its guid.
        /// </summary>
        FetchCloudMachinePasswordDto FetchMachinePassword(int vmId, string vmGuid, string accessKeyId, string secretAccessKey, string region, FetchCloudMachinePasswordDto passwordDto);

        StatusDto Suspend(int virtualMachineId);

        StatusDto Resume(int virtualMachineId);

        void UpdateMailbox(bool isActive, int mailboxSize, int archiveSize, int serverId, int userId);
    }
}
