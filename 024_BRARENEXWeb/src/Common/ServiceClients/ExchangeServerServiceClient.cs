/*
 * Reaches the back end's Exchange server routes in two ways: overloads taking an
 * ExchangeSettingsModel hand it to HttpRequestHelper with POST, while those taking a serverRoleId
 * put it on the query of a GET. The overloads taking a host's address, type id, host name and
 * credentials build settings with ExchangeServerRepository.Settings, run the matching POST lookup
 * and pass the answer to ThrowIfFailed before reading it; ExchangeServersAt is the shared path for
 * the three per-server lists. Mailbox database and ActiveSync queries are forwarded to a new
 * ExgConfServiceClient, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Utils.Exchange;
using BRARENEX.Web.Common.Utils.Exchange.Objects;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Exchange server lookups through the back end: by connection settings (sent as the body of a
    /// POST) or by the Exchange server role id.
    /// </summary>
    public partial class ExchangeServerServiceClient : ServiceClientBase
    {
        #region ExchangeServer

        /// <summary>
        /// Check Exchange Server Connectivity
        /// </summary>
        /// <param name="exchangeSettingsModel">Exchange settings</param>
        /// <returns>status</returns>
        public StatusModel CheckExchangeConnectivity(ExchangeSettingsModel exchangeSettingsModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.CheckExchangeServerConnectivity);
            return HttpRequestHelper<StatusModel, ExchangeSettingsModel>.Instance.Urlsetting(url, exchangeSettingsModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }
        /// <summary>
        /// Get Exchange Domain controllers
        /// </summary>
        /// <param name="exchangeSettingsModel">Exchange settings</param>
        /// <returns>list of domain controllers</returns>
        public DomainControllerListModel GetExchangeDomainControllers(ExchangeSettingsModel exchangeSettingsModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangeDomainControllers);
            return HttpRequestHelper<DomainControllerListModel, ExchangeSettingsModel>.Instance.Urlsetting(url, exchangeSettingsModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Get Exchange Servers
        /// </summary>
        /// <param name="exchangeSettingsModel">Exchange settings</param>
        /// <returns>list of servers</returns>
        public ExchangeServerListModel GetExchangeServers(ExchangeSettingsModel exchangeSettingsModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangeServers);
            return HttpRequestHelper<ExchangeServerListModel, ExchangeSettingsModel>.Instance.Urlsetting(url, exchangeSettingsModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Same POST shape as GetExchangeServers, differing only in the route, so it returns the
        /// same list model.
        /// </summary>
        public ExchangeServerListModel GetExchangePublicFolderServers(ExchangeSettingsModel exchangeSettingsModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangePublicFolderServers);
            return HttpRequestHelper<ExchangeServerListModel, ExchangeSettingsModel>.Instance.Urlsetting(url, exchangeSettingsModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Overload keyed by role id rather than settings.
        /// </summary>
        public ExchangeServerListModel GetExchangeServers(int serverRoleId)
        {
            // A different route from the settings overload, and a GET: only the role id is sent.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangeServersByRole);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ExchangeServerListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The Mbx and Cas lookups below differ from the role overload only in their route; each
        /// returns an ExchangeServerListModel.
        /// </summary>
        public ExchangeServerListModel GetExchangeMbxServers(int serverRoleId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangeMbxServers);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ExchangeServerListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExchangeServerListModel GetExchangeCasServers(int serverRoleId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangeCasServers);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ExchangeServerListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Get Exchange Server Settings
        /// </summary>
        /// <param name="serverRoleId">serverRoleId</param>
        /// <returns>Exchange Server Model</returns>
        public ExchangeServerRoleSettingsModel GetExchangeServerSetting(int serverRoleId)
        {
            // Answers the role's stored settings rather than a server list.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetServerSettings);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ExchangeServerRoleSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The Exchange servers at the host, as the directory names them.
        /// </summary>
        public List<ADComputer> GetExchangeServers(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            // Each server's Fqdn becomes DnsHostName; servers keep the order ExchangeServersAt
            // gives them.
            return ExchangeServersAt(serverIp, exchangeServerTypeId, hostName, userName, userPassword)
                .Select(s => new ADComputer { Name = s.Name, DnsHostName = s.Fqdn, IpAddress = s.IpAddress }).ToList();
        }

        /// <summary>
        /// The addresses of the Exchange servers at the host.
        /// </summary>
        public List<string> GetExchangeServersIPAdress(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            // One address per server, in the same order as GetExchangeServers above, so the two
            // lists line up index by index.
            return ExchangeServersAt(serverIp, exchangeServerTypeId, hostName, userName, userPassword).Select(s => s.IpAddress).ToList();
        }

        /// <summary>
        /// The Exchange roles of each server at the host, as Exchange numbers them (mailbox 2,
        /// client access 4, added up).
        /// </summary>
        public List<int> GetExchangeServersRoleId(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            // Case-insensitive, and a null flag counts as false: mailbox "True" with client access
            // "false" gives 2+0 = 2, both "TRUE" gives 6, neither gives 0.
            return ExchangeServersAt(serverIp, exchangeServerTypeId, hostName, userName, userPassword)
                .Select(s => (string.Equals(s.IsMailboxServer, "True", StringComparison.OrdinalIgnoreCase) ? 2 : 0) + (string.Equals(s.IsClientAccessServer, "True", StringComparison.OrdinalIgnoreCase) ? 4 : 0)).ToList();
        }

        /// <summary>
        /// The domain controllers the host's Exchange sees.
        /// </summary>
        public DomainControllerListModel GetExchangeDomainControllers(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            // The argument is an ExchangeSettingsModel, so this calls the POST overload above
            // rather than itself.
            var controllers = GetExchangeDomainControllers(ExchangeServerRepository.Settings(serverIp, exchangeServerTypeId, hostName, userName, userPassword));
            // The answer reaches the caller only after ExchangeServerRepository.ThrowIfFailed has
            // been given it.
            ExchangeServerRepository.ThrowIfFailed(controllers);
            return controllers;
        }

        /// <summary>
        /// The mailbox databases of the Exchange role's servers.
        /// </summary>
        public ExgMailboxDatabasesModel GetExchangeMailBoxDatabasesFromServer(int serverRoleId)
        {
            // A new ExgConfServiceClient per call; the search carries only ServerRoleId.
            return new ExgConfServiceClient().GetAllExchangeMailBoxDbes(new ExgMailboxDatabaseSearchModel { ServerRoleId = serverRoleId });
        }

        /// <summary>
        /// The ActiveSync policies of the Exchange role.
        /// </summary>
        public ActiveSyncPoliciesModel GetAllActiveSyncPolicies(int serverRoleId)
        {
            return new ExgConfServiceClient().GetAllActiveSyncPolicies(serverRoleId);
        }

        /// <summary>
        /// Shared by the three per-server lists above, so all of them go through the same settings
        /// build and failure check.
        /// </summary>
        private IList<ExchangeServerModel> ExchangeServersAt(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            // Calls the settings overload of GetExchangeServers, which POSTs the settings to the
            // back end.
            var servers = GetExchangeServers(ExchangeServerRepository.Settings(serverIp, exchangeServerTypeId, hostName, userName, userPassword));
            ExchangeServerRepository.ThrowIfFailed(servers);
            // A missing server list becomes an empty one, so callers' Select never meets null and
            // an empty answer yields empty lists.
            return servers.ExchangeServers ?? new List<ExchangeServerModel>();
        }

        #endregion
    }
}
