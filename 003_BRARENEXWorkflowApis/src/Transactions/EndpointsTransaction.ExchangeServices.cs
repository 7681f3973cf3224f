using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        /// <summary>
        /// Takes the services the Exchange server's agent says it runs (mailbox, client access, public folders) and
        /// its version onto the server.
        /// </summary>
        public StatusDto SynchExchangeServices(ExchangeServerDto srvr)
        {
            var exchange = srvr.ServerRoleHolder.ExchangeRoleSettings;
            var settings = new ExchangeSettingsPDto { HostName = exchange?.HostName, DomainController = exchange?.DomainController, AdminName = exchange?.AdministratorLogin, AdminPassword = exchange?.AdministratorPassword, RootOU = exchange?.RootOu };
            using (var agent = GetExchangeServerEndpoint(srvr.Server))
            {
                var server = agent.GetExchangeServers(settings).ExchangeServers.FirstOrDefault();
                if (server == null)
                {
                    return new StatusDto { IsSuccess = false, Status = "No Exchange server answered" };
                }
                srvr.IsMailboxServer = server.IsMailboxServer;
                srvr.IsClientAccessServer = server.IsClientAccessServer;
                srvr.IsPublicFolderServer = server.IsPublicFolderServer;
                srvr.AdminDisplayVersion = server.AdminDisplayVersion;
                return new StatusDto { IsSuccess = true, Status = "Services of " + server.Fqdn + " synced" };
            }
        }
    }
}
