using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Common.Logging;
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
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetExchangeServersByRole);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ExchangeServerListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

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
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeServerController.GetServerSettings);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ExchangeServerRoleSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
        #endregion
    }
}
