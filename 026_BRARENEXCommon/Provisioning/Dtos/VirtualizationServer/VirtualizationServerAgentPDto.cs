namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    /// <summary>
    /// How a virtualization server's agent is reached (its address and credentials) and where the
    /// server keeps its machines and their disks.
    /// </summary>
    public class VirtualizationServerAgentPDto
    {
        public ServerAuthPDto AuthPDto { get; set; }

        public string VmRootPath { get; set; }

        public string VmVhdPath { get; set; }
    }

    /// <summary>
    /// The address of a server's agent and the credentials it takes.
    /// </summary>
    public class ServerAuthPDto
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Endpoint { get; set; }
    }
}
