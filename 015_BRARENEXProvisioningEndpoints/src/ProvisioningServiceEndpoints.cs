using System;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints
{
    /// <summary>
    /// A proxy, for the span of its using block, to the provisioning side's knowledge of the
    /// servers' roles.
    /// </summary>
    public class ProvisioningServiceEndpoints : IDisposable
    {
        private readonly IServerRoleEndpoint _serverRoleEndpoint;

        public ProvisioningServiceEndpoints(IServerRoleEndpoint serverRoleEndpoint)
        {
            _serverRoleEndpoint = serverRoleEndpoint;
        }

        /// <summary>
        /// The agent address, credentials and paths of the virtualization server; null when there
        /// is no such server.
        /// </summary>
        public VirtualizationServerAgentPDto GetVirtualizationServerAgentDetails(int serverId)
        {
            return _serverRoleEndpoint.GetVirtualizationServerAgentDetails(serverId);
        }

        public void Dispose()
        {
        }
    }
}
