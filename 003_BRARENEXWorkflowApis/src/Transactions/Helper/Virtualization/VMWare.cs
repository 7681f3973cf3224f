/*
 * Implements IVirtualization with fixed results: each method ignores its arguments, changes no
 * state and returns null, or 0.0 for disk usage, so callers receive no data from it.
 */
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization
{
    public class VMWare : IVirtualization
    {
        private IEndpointsTransaction _endpoints;

        public VMWare(IEndpointsTransaction endpoints)
        {

        }

        public string CopyVhd(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public string GetVhdPath(string serverIp, string vmRootPath, string vmName)
        {
            return null;
        }

        public VpsBandwidthUsageReocordsListPDto GetVirtualizationBandwidthUsage(int serverId, VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return null;
        }

        /// <summary>
        /// Returns 0.0 for any input, including when virServerRoleSettings is left at its null
        /// default.
        /// </summary>
        public double GetVirtualMachineDiskUsage(string vmName, string vmRootPath, string vhdPath, string serverIp,VirtualizationServerRole virServerRoleSettings=null)
        {
            return 0.0;
        }

        public VHDDetails GetVhdDetails(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every serverId, so a caller that passes this endpoint on to
        /// ImportOsTemplate hands it null.
        /// </summary>
        public IVirtualizationEndpoint GetVirtualizationEndpoint(int serverId)
        {
            return null;
        }

        /// <summary>
        /// targetPath is passed by ref but never assigned here, so the caller's string comes back
        /// unchanged alongside a null status.
        /// </summary>
        public StatusDto ImportOsTemplate(VirtualMachinePDto vmPDto, VirtualMachineDto virtualMachineDto, IVirtualizationEndpoint serviceEndpoint, ref string targetPath)
        {
            return null;
        }
    }
}
