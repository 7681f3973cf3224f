using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// All lookups here return null for any settings or role id, so callers must guard against null
    /// lists.
    /// </summary>
    public class ExchangeServerServiceClient : ServiceClientBase
    {
        #region ExchangeServer

        /// <summary>
        /// Check Exchange Server Connectivity
        /// </summary>
        /// <param name="exchangeSettingsModel">Exchange settings</param>
        /// <returns>status</returns>
        public StatusModel CheckExchangeConnectivity(ExchangeSettingsModel exchangeSettingsModel)
        {
            return null;
        }
        /// <summary>
        /// Get Exchange Domain controllers
        /// </summary>
        /// <param name="exchangeSettingsModel">Exchange settings</param>
        /// <returns>list of domain controllers</returns>
        public DomainControllerListModel GetExchangeDomainControllers(ExchangeSettingsModel exchangeSettingsModel)
        {
            return null;
        }

        /// <summary>
        /// Get Exchange Servers
        /// </summary>
        /// <param name="exchangeSettingsModel">Exchange settings</param>
        /// <returns>list of servers</returns>
        public ExchangeServerListModel GetExchangeServers(ExchangeSettingsModel exchangeSettingsModel)
        {
            return null;
        }

        public ExchangeServerListModel GetExchangePublicFolderServers(ExchangeSettingsModel exchangeSettingsModel)
        {
            return null;
        }

        /// <summary>
        /// Overload keyed by role id rather than settings; it also returns null for every id.
        /// </summary>
        public ExchangeServerListModel GetExchangeServers(int serverRoleId)
        {
            return null;
        }

        public ExchangeServerListModel GetExchangeMbxServers(int serverRoleId)
        {
            return null;
        }

        public ExchangeServerListModel GetExchangeCasServers(int serverRoleId)
        {
            return null;
        }

        /// <summary>
        /// Get Exchange Server Settings
        /// </summary>
        /// <param name="serverRoleId">serverRoleId</param>
        /// <returns>Exchange Server Model</returns>
        public ExchangeServerRoleSettingsModel GetExchangeServerSetting(int serverRoleId)
        {
            return null;
        }
        #endregion
    }
}
