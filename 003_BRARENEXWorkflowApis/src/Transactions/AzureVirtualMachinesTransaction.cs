using BRARENEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Azure;
using BRARENEX.Workflow.Azure.InputModels;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Performs each Azure virtual machine operation in the account of the machine's Office 365 role (its
    /// Microsoft Azure settings) through AzureOperation, and mirrors the result into the panel's records of the
    /// cloud machines (ServersTransaction.VMTransaction). The machine's name is its id in Azure (CloudId).
    /// </summary>
    public class AzureVirtualMachinesTransaction : ServicesBaseTransaction, IAzureVirtualMachinesTransaction
    {
        #region Transactions

        public IServersTransaction ServersTransaction { get; set; }

        #endregion

        #region Machines

        public CloudVmAddUpdateResultDto AddAzureVirtualMachine(CloudAddVmDto vmDetails, ServerRoleDto serverRoleSettings)
        {
            var office365 = serverRoleSettings?.Office365ServerSettings;
            var azure = office365?.MicrosoftAzureSettings;
            if (azure == null)
            {
                return Refused("azure-role-not-found", HttpStatusCode.BadRequest);
            }
            // a machine whose administrator password is not given gets one made for it
            var password = !string.IsNullOrEmpty(vmDetails.OsAdminPassword) ? vmDetails.OsAdminPassword
                : !string.IsNullOrEmpty(serverRoleSettings.VmPassword) ? serverRoleSettings.VmPassword : "Az" + Guid.NewGuid().ToString("N").Substring(0, 14) + "!";
            var adminName = vmDetails.OsAdminName ?? serverRoleSettings.VmUserName ?? "azureuser";
            var location = string.IsNullOrEmpty(vmDetails.CloudRegionId) ? azure.AzureLocation : vmDetails.CloudRegionId;
            var created = AzureOperation.CreateVirtualMachine(Account(azure, office365.AzureTenantId), azure.AzureAdminName, azure.AzureSubscriptionId, location,
                vmDetails.VmResourceName, vmDetails.VMInstanceType, vmDetails.MultiInstance_AllocationSecurityPool, adminName, password);
            if (!created.IsSuccess)
            {
                return Refused(created.Message == null || created.Message.StartsWith("Azure refused") ? "azure-vm-cloud-access-invalid" : created.Message, HttpStatusCode.BadRequest);
            }
            var virtualMachineId = ServersTransaction.VMTransaction.CreateVm(new CResource
            {
                DefaultName = vmDetails.ResourceDefaultName,
                DefaultPassword = password,
                CResourceTypeId = CResourceTypes.VmServerTypeId,
                ApplicationUserId = vmDetails.OwnerId > 0 ? vmDetails.OwnerId : vmDetails.ApiUserId,
                CResourceTypeSerialized = vmDetails.CResourceTypeSerialized,
                IsActive = true,
                IsArchived = false,
                VirtualMachine = new CResourceVirtualMachine
                {
                    CloudMachineGuid = vmDetails.MultiInstance_InstanceId.ToString("N"),
                    CloudRegionId = location,
                    CloudVmId = vmDetails.VmResourceName,
                    CVmInstanceType = vmDetails.VMInstanceType,
                    CVmTypes = CVmTypes.Azure,
                    Username = adminName,
                    IsActive = true,
                    IsArchived = false
                }
            });
            // an Azure machine runs once it is made
            ServersTransaction.VMTransaction.StartVm(virtualMachineId);
            return new CloudVmAddUpdateResultDto { IsSuccess = true, NewVm = true, VirtualMachineId = virtualMachineId, VmPassword = password, CloudId = vmDetails.VmResourceName, HttpStatus = HttpStatusCode.OK };
        }

        public CloudVmAddUpdateResultDto UpdateAzureVirtualMachine(string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, CloudAddVmDto input)
        {
            if (!string.IsNullOrEmpty(input.VMInstanceType))
            {
                var resized = AzureOperation.ResizeVirtualMachine(azureUserName, azurePassword, tenantId, azureSubscriptionId, input.CloudMachineId, input.VMInstanceType);
                if (!resized.IsSuccess)
                {
                    return Refused(resized.Message, HttpStatusCode.BadRequest);
                }
            }
            var updated = ServersTransaction.VMTransaction.UpdateVm(new DTO.VmUpdateDto
            {
                CResourceId = input.CResourceId,
                CloudMachineGuid = input.CloudMachineId,
                DefaultName = input.ResourceDefaultName,
                IsActive = true,
                IsArchived = false,
                VmInstanceType = input.VMInstanceType,
                Username = input.OsAdminName
            });
            return updated.IsSuccess
                ? new CloudVmAddUpdateResultDto { IsSuccess = true, VirtualMachineId = input.VirtualMachineId, CloudId = input.CloudMachineId, HttpStatus = HttpStatusCode.OK }
                : Refused(updated.FailureMessage, updated.HttpStatus);
        }

        /// <summary>
        /// Gives the machine to another owner in the panel's records; the machine stays where it is in Azure.
        /// Null when there is no such Azure machine.
        /// </summary>
        public CloudVirtualMachineDto TransferAzureVirtualMachine(TransferCloudVmDto input)
        {
            if (GetAzureVmDetails(input.VirtualMachineId) == null)
            {
                return null;
            }
            using (var scope = new UnitOfWorkScope())
            {
                var vm = scope.Repository<VirtualMachine>().GetById(input.VirtualMachineId);
                vm.OwnerId = input.OwnerId;
                vm.ModifiedBy = input.ApiUserId;
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Commit();
            }
            return GetAzureVmDetails(input.VirtualMachineId);
        }

        /// <summary>
        /// Shuts the user's machine down (suspend) or starts it (resume) with the Azure account of its server.
        /// </summary>
        public StatusDto SuspendResume(tbl_LiveMachines machine, bool isSuspend)
        {
            var vm = GetAzureVmDetails(machine.AmazonResourceId);
            var azure = vm == null ? null : GetMsAzureSettings(vm.ServerId, vm.OrganizationId, null, vm.Region);
            if (azure == null || !azure.IsSuccess)
            {
                return new StatusDto(false) { HttpStatus = HttpStatusCode.NotFound };
            }
            return isSuspend
                ? ShutDownAzureVirtualMachine(vm.VirtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, azure.TenantId, vm.CloudId, vm.VmStatus)
                : StartAzureVirtualMachine(vm.VirtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, vm.Region, azure.TenantId, vm.CloudId, vm.VmStatus);
        }

        /// <summary>
        /// Enables or disables the user's mailboxes on the Exchange server (an Azure package).
        /// </summary>
        public void UpdateMailbox(int serverId, int userId, bool isActive, int mailboxSize, int archiveSize)
        {
            UpdateUserMailboxes(isActive, serverId, userId);
        }

        /// <summary>
        /// The panel's record of the Azure machine; null when there is none. Azure is not asked.
        /// </summary>
        public CloudVirtualMachineDto GetAzureVmDetails(int virtualMachineId)
        {
            var vm = ServersTransaction.VMTransaction.FetchSingleVirtualMachine(virtualMachineId);
            return vm != null && vm.ProviderName == CVmTypes.Azure ? vm : null;
        }

        /// <summary>
        /// Deletes the machine in Azure, then archives the panel's record of it (no longer listed).
        /// </summary>
        public StatusDto DeleteAzureVirtualMachine(string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, CloudVirtualMachineDto vmDetails)
        {
            var deleted = AzureOperation.DeleteVirtualMachine(azureUserName, azurePassword, tenantId, azureSubscriptionId, vmDetails.CloudId);
            if (!deleted.IsSuccess)
            {
                return Failed(deleted.Message);
            }
            ServersTransaction.VMTransaction.UpdateVm(new DTO.VmUpdateDto { CloudMachineGuid = vmDetails.VirtualMachineGuid, DefaultName = vmDetails.DisplayName, Username = vmDetails.OsAdminName, IsActive = false, IsArchived = true });
            return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK };
        }

        public CloudVirtualMachinesDto GetAllAzureVirtualMachines(CloudVirtualMachineSearchDto searchDetails)
        {
            searchDetails.ProviderName = CVmTypes.Azure;
            return ServersTransaction.VMTransaction.FetchAllVirtualMachines(searchDetails);
        }

        public List<CloudVirtualMachineDto> FindAllVirtualMachines(int organizationId, string requestType)
        {
            int[] machineIds;
            using (var scope = new UnitOfWorkScope())
            {
                var serverIds = scope.Repository<Servers>().Where(s => s.OrganizationId == organizationId).Select(s => s.ServerId).ToList();
                machineIds = scope.Repository<VirtualMachine>().Where(vm => vm.ProviderName == CVmTypes.Azure && serverIds.Contains(vm.ServerId)
                    && (requestType != "RDP" || vm.IsWindows)).Select(vm => vm.VirtualMachineId).ToArray();
            }
            return machineIds.Select(GetAzureVmDetails).Where(vm => vm != null).ToList();
        }

        /// <summary>
        /// The Azure machine whose guid at the cloud is given; null when there is none.
        /// </summary>
        public CloudVirtualMachineDto FindVirtualMachineByGuid(string machineGuid)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var cloud = scope.Repository<CResourceVirtualMachine>().FirstOrDefault(c => !c.IsArchived && c.CloudMachineGuid == machineGuid);
                return cloud == null ? null : GetAzureVmDetails(cloud.VirtualMachineId);
            }
        }

        /// <summary>
        /// Keeps the machine's registered endpoint and whether its IaaS bucket file waits in the bucket.
        /// </summary>
        public StatusDto UpdateDto(CloudVirtualMachineDto vmDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var cloud = scope.Repository<CResourceVirtualMachine>().FirstOrDefault(c => c.VirtualMachineId == vmDetails.VirtualMachineId);
                if (cloud == null)
                {
                    return Marked(false);
                }
                cloud.CloudEndpointId = vmDetails.CloudEndpointId;
                cloud.IsBucketAvailable = vmDetails.IsBucketAvailable;
                scope.Repository<CResourceVirtualMachine>().Update(cloud);
                scope.Commit();
            }
            return Marked(true);
        }

        #endregion

        #region Power

        public StatusDto StartAzureVirtualMachine(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string azureLocation, string tenantId, string machineName, string vmStatus)
        {
            // a machine already running is only marked so
            if (!string.Equals(vmStatus, AmazonVmStatus.Running, StringComparison.OrdinalIgnoreCase))
            {
                var started = AzureOperation.PowerVirtualMachine(azureUserName, azurePassword, tenantId, azureSubscriptionId, azureLocation, machineName, "start");
                if (!started.IsSuccess)
                {
                    return Failed(started.Message);
                }
            }
            return Marked(ServersTransaction.VMTransaction.StartVm(virtualMachineId));
        }

        public StatusDto RestartAzureVirtualMachine(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, string machineName, string vmStatus)
        {
            // a stopped machine is started, a running one restarted
            var action = string.Equals(vmStatus, AmazonVmStatus.Running, StringComparison.OrdinalIgnoreCase) ? "restart" : "start";
            var restarted = AzureOperation.PowerVirtualMachine(azureUserName, azurePassword, tenantId, azureSubscriptionId, null, machineName, action);
            return restarted.IsSuccess ? Marked(ServersTransaction.VMTransaction.StartVm(virtualMachineId)) : Failed(restarted.Message);
        }

        public StatusDto ShutDownAzureVirtualMachine(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, string machineName, string vmStatus)
        {
            if (!string.Equals(vmStatus, AmazonVmStatus.Stopped, StringComparison.OrdinalIgnoreCase))
            {
                var stopped = AzureOperation.PowerVirtualMachine(azureUserName, azurePassword, tenantId, azureSubscriptionId, null, machineName, "powerOff");
                if (!stopped.IsSuccess)
                {
                    return Failed(stopped.Message);
                }
            }
            return Marked(ServersTransaction.VMTransaction.ShutDownVm(virtualMachineId));
        }

        /// <summary>
        /// Asks Azure the machine's power state and keeps it (RUNNING or STOPPED) in the panel's record.
        /// </summary>
        public CloudVirtualMachineStatusDto GetAzureVmCurrentState(int virtualMachineId, string azureUserName, string azurePassword, string azureSubscriptionId, string tenantId, string machineName)
        {
            var state = AzureOperation.GetVirtualMachineState(azureUserName, azurePassword, tenantId, azureSubscriptionId, machineName);
            if (!state.IsSuccess)
            {
                return new CloudVirtualMachineStatusDto { IsSuccess = false, FailureMessage = state.Message, FailureType = ActionStatus.Error, HttpStatus = HttpStatusCode.InternalServerError };
            }
            var running = state.Status == "running";
            if (running)
            {
                ServersTransaction.VMTransaction.StartVm(virtualMachineId);
            }
            else
            {
                ServersTransaction.VMTransaction.ShutDownVm(virtualMachineId);
            }
            var status = running ? AmazonVmStatus.Running : AmazonVmStatus.Stopped;
            return new CloudVirtualMachineStatusDto { IsSuccess = true, FailureType = ActionStatus.Successful, HttpStatus = HttpStatusCode.OK, Status = status, VirtualMachineStatus = status };
        }

        /// <summary>
        /// Starts the Azure machines whose new status asks them to start; each in its role's account.
        /// </summary>
        public StatusDto StartSechduledAzureVirtualMachine()
        {
            return Scheduled("start", (vm, azure, tenantId) => StartAzureVirtualMachine(vm.VirtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, vm.Region, tenantId, vm.CloudId, vm.VmStatus));
        }

        public StatusDto ShutDownSechduledAzureVirtualMachine()
        {
            return Scheduled("shutdown", (vm, azure, tenantId) => ShutDownAzureVirtualMachine(vm.VirtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, tenantId, vm.CloudId, vm.VmStatus));
        }

        public StatusDto RestartAzureSechduledVirtualMachine()
        {
            return Scheduled("restart", (vm, azure, tenantId) => RestartAzureVirtualMachine(vm.VirtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, tenantId, vm.CloudId, vm.VmStatus));
        }

        #endregion

        #region Settings

        /// <summary>
        /// The Azure account and network of the server's Office 365 role; the subscription and region given
        /// take the place of the role's.
        /// </summary>
        public AzureConfigurationDto GetMsAzureSettings(int serverId, int organizationId, string subscriptionId, string region)
        {
            var office365 = ServersTransaction.GetServerRoleDetails(serverId, (int)Common.Constants.ServerRoles.Office365)?.Office365ServerSettings;
            var azure = office365?.MicrosoftAzureSettings;
            if (azure == null)
            {
                return new AzureConfigurationDto { IsSuccess = false, Message = "azure-role-not-found", HttpStatus = HttpStatusCode.NotFound };
            }
            return new AzureConfigurationDto
            {
                IsSuccess = true,
                HttpStatus = HttpStatusCode.OK,
                AzureAdminName = azure.AzureAdminName,
                AzureAdminPassword = azure.AzureAdminPassword,
                TenantId = office365.AzureTenantId,
                AzureNetworkResourceGroup = azure.AzureNetworkResourceGroup,
                AzureVirtualNetworkName = azure.AzureVirtualNetworkName,
                AzureSubnetName = azure.AzureSubnetName,
                AzureLocation = string.IsNullOrEmpty(region) ? azure.AzureLocation : region,
                AzureSubscriptionId = string.IsNullOrEmpty(subscriptionId) ? azure.AzureSubscriptionId : subscriptionId
            };
        }

        #endregion

        #region Private Methods

        private static AzureDto Account(MicrosoftAzure azure, string tenantId)
        {
            return new AzureDto
            {
                AL_ClientSecret = azure.AzureAdminPassword,
                AL_TenantID = tenantId,
                NetworkResourceGroup = azure.AzureNetworkResourceGroup,
                NetworkName = azure.AzureVirtualNetworkName,
                NetworkSubnetName = azure.AzureSubnetName
            };
        }

        /// <summary>
        /// Runs the operation on each Azure machine whose new status names it, in the account of its role.
        /// </summary>
        private StatusDto Scheduled(string operationName, Func<CloudVirtualMachineDto, MicrosoftAzure, string, StatusDto> operation)
        {
            int[] scheduled;
            using (var scope = new UnitOfWorkScope())
            {
                scheduled = scope.Repository<VirtualMachine>().Where(vm => vm.ProviderName == CVmTypes.Azure && string.Equals(vm.NewStatus, operationName, StringComparison.OrdinalIgnoreCase))
                    .Select(vm => vm.VirtualMachineId).ToArray();
            }
            var failed = scheduled.Select(GetAzureVmDetails).Where(vm => vm != null).Count(vm =>
            {
                var office365 = ServersTransaction.GetServerRoleDetails(vm.ServerRoleId)?.Office365ServerSettings;
                return office365?.MicrosoftAzureSettings == null || !operation(vm, office365.MicrosoftAzureSettings, office365.AzureTenantId).IsSuccess;
            });
            return failed == 0 ? new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK } : Failed(failed + " scheduled machines failed to " + operationName + ".");
        }

        private static CloudVmAddUpdateResultDto Refused(string message, HttpStatusCode statusCode)
        {
            return new CloudVmAddUpdateResultDto { Error = new ResultStatusDto { ErrorMessage = message, IsErrorOccured = true, StatusCode = statusCode } };
        }

        private static StatusDto Failed(string message)
        {
            return new StatusDto { IsSuccess = false, FailureMessage = message, Message = message, FailureType = ActionStatus.Error, HttpStatus = HttpStatusCode.BadRequest };
        }

        private static StatusDto Marked(bool marked)
        {
            return marked ? new StatusDto { IsSuccess = true, FailureType = ActionStatus.Successful, HttpStatus = HttpStatusCode.OK } : new StatusDto { IsSuccess = false, FailureMessage = "The virtual machine was not found.", HttpStatus = HttpStatusCode.NotFound };
        }

        #endregion
    }
}
