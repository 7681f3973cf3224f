using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The virtualization servers' agents as the Hyper-V helper reaches them: by the agent details
    /// the servers' roles give.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The servers' roles: how a virtualization server's agent is reached.
        /// </summary>
        IServerRoleEndpoint ServerRoleEndpoint { get; }

        /// <summary>
        /// Where the virtualization servers keep their machines.
        /// </summary>
        IVirtualMachineEndpoint VirtualMachineEndpoint { get; }

        /// <summary>
        /// The virtualization agent at the endpoint (its address), signed in with the user name and
        /// password.
        /// </summary>
        IVirtualizationEndpoint VirtualizationEndpoint(string userName, string password, string endpoint, string vmRootPath, string vmVhdPath);
    }
}
