using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Windows;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The virtualization servers' agent details, read from each server and the settings of its
    /// virtualization role.
    /// </summary>
    public partial class EndpointsTransaction : IServerRoleEndpoint, IVirtualMachineEndpoint
    {
        public IServerRoleEndpoint ServerRoleEndpoint => this;

        public IVirtualMachineEndpoint VirtualMachineEndpoint => this;

        public IVirtualizationEndpoint VirtualizationEndpoint(string userName, string password, string endpoint, string vmRootPath, string vmVhdPath)
        {
            var agent = new WinVirtualizationServerEndpoint();
            return Connect(agent, agent.ConnectTo, new ServiceDetailDto { HostAddress = endpoint, EndPoint = endpoint, ServiceUrl = endpoint, ServiceUserName = userName, ServicePassword = password });
        }

        /// <summary>
        /// The agent's address and the server's credentials; the root path of its machines (also
        /// that of their disks) from its virtualization role's settings.
        /// </summary>
        public VirtualizationServerAgentPDto GetVirtualizationServerAgentDetails(int serverId)
        {
            var server = Servers.GetServerDetails(serverId);
            if (server == null)
            {
                return null;
            }
            var rootPath = GetVirtualizationServerRootPath(serverId)?.VmRootPath;
            return new VirtualizationServerAgentPDto
            {
                AuthPDto = new ServerAuthPDto { Username = server.UserName, Password = server.UserPassword, Endpoint = ServiceDetail(server).HostAddress },
                VmRootPath = rootPath,
                VmVhdPath = rootPath
            };
        }

        /// <summary>
        /// The server registered as an endpoint, by its id; its name is the address its agents answer at.
        /// </summary>
        public Models.Servers.ServerEndpointResultDto FindById(int endpointId)
        {
            var server = Servers.GetServerDetails(endpointId);
            return new Models.Servers.ServerEndpointResultDto
            {
                Status = new Models.Shared.StatusDto(server != null),
                Data = server == null ? null : new Models.Servers.ServerEndpointDto { EndpointId = endpointId, EndpointName = ServiceDetail(server).HostAddress }
            };
        }

        public VirtualizationServerAgentPDto GetVirtualizationServerRootPath(int virtualizationServerId)
        {
            var roles = Servers.GetAllServerRoles(virtualizationServerId)?.ServerRoles;
            var settings = roles?.Select(r => r.VirtualizationRoleSettings).FirstOrDefault(s => s != null);
            return settings == null ? null : new VirtualizationServerAgentPDto { VmRootPath = settings.VirtualMachineRootPath, VmVhdPath = settings.VirtualMachineRootPath };
        }
    }
}
