using Autofac;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services;

namespace BRARENEX.Workflow.Apis.Helpers.Servers
{
    /// <summary>
    /// A server's Exchange Online administrator: the partner account of its Office 365 role (empty when it has none).
    /// </summary>
    public class Server
    {
        public Server(int serverId)
        {
            var office365 = ServiceProvider.Container.Resolve<IServersTransaction>().GetServerRoleDetails(serverId, (int)ServerRoles.Office365)?.Office365ServerSettings;
            ServerId = serverId;
            ExchangeAdmin = office365?.CSPUserName;
            DecryptedExchangeAdminPassword = office365?.CSPUserPassword;
        }

        public int ServerId { get; }

        public string ExchangeAdmin { get; }

        public string DecryptedExchangeAdminPassword { get; }
    }
}
