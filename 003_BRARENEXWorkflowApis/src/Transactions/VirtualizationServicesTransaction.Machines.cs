namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Linq;
    using BRARENEX.Common.Constants;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
    using BRARENEX.Workflow.Apis.Models.Iaas;
    using BRARENEX.Workflow.Apis.Models.Servers;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// The provisioning servers and cloud machines the services' runs act on.
    /// </summary>
    public partial class VirtualizationServicesTransaction
    {
        /// <summary>
        /// The machines reached over remote desktop (the Windows ones).
        /// </summary>
        private const string REQUEST_TYPE_RDP = "RDP";

        private ServerDto FindServerById(int serverId)
        {
            return this.ServersTransaction.GetServerDetails(serverId);
        }

        /// <summary>
        /// Puts the linked machine on the scheduled runs: one not running is asked to start.
        /// </summary>
        private void HandleBoxSchedule(ManagedServersDto managedServer)
        {
            if (string.Equals(managedServer.VmStatus, AmazonVmStatus.Running, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            using (var scope = new UnitOfWorkScope())
            {
                var vm = scope.Repository<VirtualMachine>().GetById(managedServer.VmDetails.VirtualMachineId);
                vm.NewStatus = "start";
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Commit();
            }
        }

        /// <summary>
        /// The cloud machine whose guid the bucket file's key holds; null when none does.
        /// </summary>
        private CloudVirtualMachineDto FindCloudVirtualMachine(string fileKey)
        {
            string machineGuid;
            using (var scope = new UnitOfWorkScope())
            {
                machineGuid = scope.Repository<CResourceVirtualMachine>().Where(c => !c.IsArchived && !string.IsNullOrEmpty(c.CloudMachineGuid))
                    .Select(c => c.CloudMachineGuid).FirstOrDefault(fileKey.Contains);
            }
            return machineGuid == null ? null : this.AzureVmsTransaction.FindVirtualMachineByGuid(machineGuid);
        }

        /// <summary>
        /// Marks the machine of the bucket file as having its file waiting in the bucket.
        /// </summary>
        private StatusDto UpdateIaasAzureDetails(IaasBucketFileDetailFromAmazonDto bucketFile, string fileKey)
        {
            var machine = FindCloudVirtualMachine(fileKey);
            if (machine == null)
            {
                return new StatusDto { State = false, Message = "No virtual machine has the IaaS-Bucket file " + bucketFile.FileName };
            }
            machine.IsBucketAvailable = true;
            return this.AzureVmsTransaction.UpdateDto(machine);
        }
    }
}
