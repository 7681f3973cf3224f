/*
 * Declares Exchange server discovery: a connectivity check, domain controllers, and server lists
 * by kind.
 */
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeServerTransaction
    {
        StatusDto CheckExchangeServerConnectivity(ExchangeSettingsDto exchangeSettingsDto);

        DomainControllerListDto GetExchangeDomainControllers(ExchangeSettingsDto exchangeSettingsDto);

        ExchangeServerListDto GetExchangeServers(ExchangeSettingsDto exchangeSettingsDto);

        /// <summary>
        /// An overload of GetExchangeServers that is keyed by server role id instead of connection
        /// settings.
        /// </summary>
        ExchangeServerListDto GetExchangeServers(int serverRoleId);

        ExchangeServerListDto GetExchangeMbxServers(int serverRoleId);

        ExchangeServerListDto GetExchangePublicFolderServers(ExchangeSettingsDto exchangeSettingsDto);

        ExchangeServerListDto GetExchangeCasServers(int serverRoleId);
   }
}
