using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Azure cloud machines: create, update, move, power actions and scheduled runs.
    /// </summary>
    public interface IAzureVirtualMachinesTransaction
    {
        CloudVmAddUpdateResultDto AddAzureVirtualMachine(CloudAddVmDto vmDetails, ServerRoleDto serverRoleSettings);
        CloudVmAddUpdateResultDto UpdateAzureVirtualMachine(string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, CloudAddVmDto input);
        CloudVirtualMachineDto TransferAzureVirtualMachine(TransferCloudVmDto input);
        CloudVirtualMachineDto GetAzureVmDetails(int virtualMachineId);
        StatusDto DeleteAzureVirtualMachine(string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, CloudVirtualMachineDto vmDetails);
        CloudVirtualMachinesDto GetAllAzureVirtualMachines(CloudVirtualMachineSearchDto searchDetails);
        /// <summary>
        /// Only start takes azureLocation; restart and shut down take the same values without it.
        /// </summary>
        StatusDto StartAzureVirtualMachine(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string azureLocation, string tenantId, string machineName, string vmStatus);
        StatusDto RestartAzureVirtualMachine(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, string machineName, string vmStatus);
        StatusDto ShutDownAzureVirtualMachine(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, string machineName, string vmStatus);
        CloudVirtualMachineStatusDto GetAzureVmCurrentState(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, string machineName);
        AzureConfigurationDto GetMsAzureSettings(int serverId, int organizationId, string subscriptionId, string region);
        /// <summary>
        /// These three take no arguments, so they act on scheduled machines the implementation
        /// finds by itself.
        /// </summary>
        StatusDto StartSechduledAzureVirtualMachine();
        StatusDto ShutDownSechduledAzureVirtualMachine();
        StatusDto RestartAzureSechduledVirtualMachine();
        /// <summary>
        /// The Azure machines on the organization's servers; the RDP request type takes the Windows ones.
        /// </summary>
        System.Collections.Generic.List<CloudVirtualMachineDto> FindAllVirtualMachines(int organizationId, string requestType);
        CloudVirtualMachineDto FindVirtualMachineByGuid(string machineGuid);
        StatusDto UpdateDto(CloudVirtualMachineDto vmDetails);

        StatusDto SuspendResume(BRARENEX.DAL.tbl_LiveMachines machine, bool isSuspend);

        void UpdateMailbox(int serverId, int userId, bool isActive, int mailboxSize, int archiveSize);
    }
}
