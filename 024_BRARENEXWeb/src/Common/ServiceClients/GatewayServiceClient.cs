using System.Web;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Payment gateways and each user's gateway settings through the back end's gateway routes.
    /// </summary>
    public class GatewayServiceClient : ServiceClientBase
    {
        public GatewaysModel GetAllGateways(GatewaySearchModel gatewaySearch)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetAllGateways);
            return HttpRequestHelper<GatewaysModel, GatewaySearchModel>.Instance.Urlsetting(url, gatewaySearch)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public GatewayModel GetGatewaySettings(int GatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetGatewaySettings);
            url.AddParameter("gatewayId", GatewayId);
            return HttpRequestHelper<GatewayModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The back end answers the new gateway's id (as Id).
        /// </summary>
        public GatewayModel AddGatewaySettings(GatewayModel gatewaysettings)
        {
            return SendStatus<GatewayModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.AddGatewaySettings), gatewaysettings);
        }

        public StatusModel EditGatewaySettings(GatewayModel gatewaysettings)
        {
            // The gateway's GatewayId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.EditGatewaySettings).AddParameter("gatewayId", gatewaysettings.GatewayId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, gatewaysettings);
        }

        public UserGatewaysModel GetUserGateways(UserGatewaySearchModel gatewaySearch)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetUserGateways);
            return HttpRequestHelper<UserGatewaysModel, UserGatewaySearchModel>.Instance.Urlsetting(url, gatewaySearch)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public GatewayConfigVariablesModel GetGatewayConfigVariables(int gatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetGatewayConfigVariables);
            url.AddParameter("gatewayId", gatewayId);
            return HttpRequestHelper<GatewayConfigVariablesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SetUserGatewayConfig(GatewayConfigVariablesModel gatewayconfig, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.SetUserGatewayConfig);
            url.AddParameter("userId", userId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, gatewayconfig);
        }

        /// <summary>
        /// Currency settings are keyed by both gatewayId and userId. Neither id is validated here,
        /// so zero or unknown ids are accepted.
        /// </summary>
        public StatusModel SetUserGatewayCurrencySetting(GatewayCurrencySettingModel gatewayconfig, int gatewayId, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.SetUserGatewayCurrencySetting);
            url.AddParameter("gatewayId", gatewayId);
            url.AddParameter("userId", userId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, gatewayconfig);
        }

        public StatusModel AddGatewayConfigVariables(GatewayConfigVariablesModel gatewayConfig, int gatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.AddGatewayConfigVariables);
            url.AddParameter("gatewayId", gatewayId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, gatewayConfig);
        }

        public StatusModel DeleteGateway(int gatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.DeleteGateway);
            url.AddParameter("gatewayId", gatewayId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }
    }
}
