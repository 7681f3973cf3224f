using BRARENEX.Provisioning.Endpoints.Rbx;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A server with what a command needs to reach it: its host name, its credentials and the
    /// gateway it is reached through.
    /// </summary>
    public class ServerExDto : ServerDto
    {
        public int Id { get; set; }

        public string HostName { get; set; }

        public string Fqdn { get; set; }

        public List<ServerCredentialDto> Credentials { get; set; }

        public ServerConnectionGatewayDto ConnectionGateway { get; set; }
    }

    /// <summary>
    /// A user of a server, by its kind (UserType: Admin, Domain…).
    /// </summary>
    public class ServerCredentialDto
    {
        public int Id { get; set; }

        public int ServerId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string UserType { get; set; }
    }

    /// <summary>
    /// The host a server is reached through, and which of its users connects.
    /// </summary>
    public class ServerConnectionGatewayDto
    {
        public string Host { get; set; }

        public ServerGatewayCredentialDto Credential { get; set; }
    }

    /// <summary>
    /// The kind of user (UserType) a gateway connects with.
    /// </summary>
    public class ServerGatewayCredentialDto
    {
        public string UserType { get; set; }

        /// <summary>
        /// The user of this kind among the credentials (else the first), in the domain given.
        /// </summary>
        public ConnectionCredentials GetCredentialWithDomain(IList<ServerCredentialDto> credentials, string domain)
        {
            var credential = credentials.FirstOrDefault(c => c.UserType == UserType) ?? credentials.FirstOrDefault();
            return credential == null
                ? new ConnectionCredentials { Domain = domain }
                : new ConnectionCredentials { UserName = credential.UserName, Password = credential.Password, Domain = domain };
        }
    }
}
