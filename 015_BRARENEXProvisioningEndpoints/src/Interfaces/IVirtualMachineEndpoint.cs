using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// Where a virtualization server keeps its virtual machines.
    /// </summary>
    public interface IVirtualMachineEndpoint
    {
        /// <summary>
        /// The virtualization server's root path of its machines; null when there is no such server.
        /// </summary>
        VirtualizationServerAgentPDto GetVirtualizationServerRootPath(int virtualizationServerId);
    }
}
