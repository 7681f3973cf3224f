using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// The servers' roles as the provisioning side knows them: how a virtualization server's agent
    /// is reached.
    /// </summary>
    public interface IServerRoleEndpoint
    {
        /// <summary>
        /// The agent address, credentials and paths of the virtualization server; null when there
        /// is no such server.
        /// </summary>
        VirtualizationServerAgentPDto GetVirtualizationServerAgentDetails(int serverId);
    }
}
