/*
 * Declares the operations against virtualization hosts. They check a server's connection and list
 * its switches, datastores and folders. They add, import, update, delete and transfer virtual
 * machines, control their power, take and apply snapshots, and assign IPs and VLANs. They also
 * read disk, bandwidth, state and thumbnail data. Calls that act on a live machine take the server
 * role's settings and the machine's DTO together. The others identify a machine by id or a search
 * DTO, and most return a DTO or a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.IO.VirtualizationIO;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IVirtualizationServerTransaction
    {
        StatusDto CheckConnection(VirtualizationServerDto serverDto);

        VirtualSwitchListDto ListVirtualSwitches(VirtualizationServerDto serverDto);

        /// <summary>
        /// onPremises and internalNetworkEnabled are passed on each call next to the role settings,
        /// and import below takes the same pair.
        /// </summary>
        VmAddUpdateResultDto AddVirtualMachine(AddVmDto virtualMachineDetails, ServerRoleDto serverRoleSettings, bool onPremises, bool internalNetworkEnabled);

        VmAddUpdateResultDto ImportVirtualMachine(ImportVmDto vmDetails, ServerRoleDto serverRoleSettings, bool onPremises, bool internalNetworkEnabled);

        /// <summary>
        /// Unlike add and import, update takes the role settings first and no network flags.
        /// </summary>
        VmAddUpdateResultDto UpdateVirtualMachine(ServerRoleDto serverRoleSettings, UpdateVmDto virtualMachineDto);

        /// <summary>
        /// thumbnail defaults to false.
        /// </summary>
        /// <summary>
        /// The servers' roles whose member of the given name holds the value.
        /// </summary>
        System.Collections.Generic.IEnumerable<BRARENEX.DAL.Entities.ServerRoles> GetWhere(string propertyName, object value, int apiUserId);
        VirtualMachineDto GetVirtualMachineDetails(int virtualMachineId, bool thumbnail = false);

        StatusDto DeleteVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails);

        VirtualMachinesDto GetAllVirtualMachines(VirtualMachineSearchDto searchDetails);

        VmIpAddressesDto ListAllVmIpAddress(int virtualMachineId);

        StatusDto DeleteVmAssignedIpAddress(int virtualMachineId, int ipAddressId);

        StatusDto AssignVmIpAddresses(AssignVmIpAddressesDto assignVmIpAddressesModel, bool internalNetworkEnabled);

        SnapShotDetailDto TakeSnapShot(SnapShotDetailDto snapshot);

        SnapShotDetailDto GetSnapShotDetail(int snapshotId);

        StatusDto ApplySnapShot(SnapShotDetailDto snapshot);

        /// <summary>
        /// Deleting a snapshot names the VM, the snapshot and the acting API user by id, while
        /// taking and applying pass the snapshot DTO.
        /// </summary>
        StatusDto DeleteSnapShot(int virtualMachineId, int snapShotId, int apiUserId);

        SnapShotsDto ListSnapShots(int virtualMachineId);

        StatusDto StartVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails);

        /// <summary>
        /// The scheduled variants take no arguments, so the machines they act on must come from
        /// data the implementation reads itself. The same holds for shut down and restart below.
        /// </summary>
        StatusDto StartSechduledVirtualMachine();

        /// <summary>
        /// Pause and resume name the machine only by id, with no role settings, unlike start, shut
        /// down and restart.
        /// </summary>
        StatusDto PauseVirtualMachine(int virtualMachineId);

        StatusDto ResumeVirtualMachine(int virtualMachineId);

        StatusDto ShutDownVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails);

        StatusDto ShutDownSechduledVirtualMachine();

        StatusDto RestartVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails);

        StatusDto RestartSechduledVirtualMachine();

        StatusDto ChangeVmPassword(ChangeVmPasswordDto inputDto);

        /// <summary>
        /// The operation is chosen by a string name, so a misspelled name is not caught at compile
        /// time.
        /// </summary>
        StatusDto DoTransactionEx(string operationName, int virtualMachineId, VirtualizationServerRole virtualizationServerRoleSettings);

        StatusDto UpdateVLanId(UpdateVLanDto vLanDto);

        SystemVirtualMachinesDto ListSystemVirtualMachines(VirtualizationServerDto virtualizationServerDto);

        VirtualMachineDto GetSystemVirtualMachineDetails(string virtualMachineGuid, VirtualizationServerDto virtualizationServerDto);

        VirtualMachineDto TransferVirtualMachine(VirtualMachineDto virtualMachineDto);

        /// <summary>
        /// vhdPath is optional and defaults to an empty string, while the template id is always
        /// required.
        /// </summary>
        VHDDetailsDto GetInspectDisk(int osTemplateId, string vhdPath = "");

        VirtualMachineStatusDto GetVmCurrentState(VirtualMachineDto virtualMachineDto);

        VpsBandwidthUsageReocordsListDto GetVirtualizationBandwidthUsage(int serverId, VirtualizationServerRole virtualizationServerRole);

        /// <summary>
        /// Returns a plain double instead of a DTO. The host is given by its type string and IP,
        /// and the role settings default to null.
        /// </summary>
        double GetVmDiskUsage(string virtualizationServerType, string vmName, string vmRootPath, string vhdPath, string serverIp, VirtualizationServerRole virServerRoleSettings = null);

        DataStoreListDto ListDataStores(VirtualizationServerDto serverDto);

        /// <summary>
        /// serverId is optional and defaults to 0, so a caller may pass only the IP and role id.
        /// </summary>
        FileFoldersDto GetRootDatastores(string serverIp, int serverRoleId, int serverId = 0);

        FileFoldersDto GetSubFoldersStructure(int serverRoleId, FileFolderSearchDto fileFolderDto);

        /// <summary>
        /// The password DTO is both an input and the return type, so the request and the fetched
        /// result share one shape.
        /// </summary>
        FetchMachinePasswordDto FetchMachinePassword(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails, FetchMachinePasswordDto passwordDto);
        
        VirtualMachineThumbnailDto GetVmThumbnailImage(VirtualMachineDto virtualMachineDto, int height, int width);
        
        /// <summary>
        /// The match is on the VM name within the given server id.
        /// </summary>
        bool CheckVirtualMachineExists(string vmName, int serverId);

        StatusDto AssignProvisioningServer(Models.Servers.ManagedServersDto managedServer, bool overwrite);
        /// <summary>
        /// Returns void, so the caller gets no status back. The mailbox and archive sizes are plain
        /// ints.
        /// </summary>
        void UpdateMailbox(bool isActive, int mailboxSize, int archiveSize, int serverId, int userId);
    }
}
