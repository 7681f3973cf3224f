using BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.ServerRoles;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization
{
    /// <summary>
    /// Helper operations for on-site virtualization servers, keyed by server id or server address.
    /// </summary>
    public interface IVirtualization
    {
        string CopyVhd(VirtualMachinePDto virtualMachinePDto);
        string GetVhdPath(string serverIp, string vmRootPath, string vmName);
        VpsBandwidthUsageReocordsListPDto GetVirtualizationBandwidthUsage(int serverId, VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto);
        /// <summary>
        /// The role settings default to null, so callers may leave them out.
        /// </summary>
        double GetVirtualMachineDiskUsage(string vmName, string vmRootPath, string vhdPath, string serverIp, VirtualizationServerRole virServerRoleSettings = null);
        VHDDetails GetVhdDetails(VirtualMachinePDto virtualMachinePDto);
        /// <summary>
        /// Returns the endpoint used to talk to the virtualization server with the given id.
        /// </summary>
        IVirtualizationEndpoint GetVirtualizationEndpoint(int serverId);
    }
}
