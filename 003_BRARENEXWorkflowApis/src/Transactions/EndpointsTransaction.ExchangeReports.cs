using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Exchange servers the reports run on.
    /// </summary>
    public partial class EndpointsTransaction
    {
        /// <summary>
        /// The Exchange server of the server role serverId (its id as text) that a client's reports
        /// run on (every client reaches the host's Exchange servers): the address of its agent and
        /// the role's administrator; null when serverId names no Exchange role.
        /// </summary>
        public ExchangeServerDetailsDto GetExchangeServer(int clientId, string serverId)
        {
            int serverRoleId;
            var role = int.TryParse(serverId, out serverRoleId) ? Servers.GetServerRoleDetails(serverRoleId) : null;
            if (role == null || role.ExchangeRoleSettings == null)
            {
                return null;
            }

            return new ExchangeServerDetailsDto
            {
                ExchangeServerName = Servers.GetServerDetails(role.ServerId).ServerIp,
                Username = role.ExchangeRoleSettings.AdministratorLogin,
                Password = role.ExchangeRoleSettings.AdministratorPassword
            };
        }
    }
}
