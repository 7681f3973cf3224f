using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Gateway;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each gateway call returns null for every argument, including the search, config and delete
    /// calls. Callers must treat a null StatusModel or collection as the only possible result.
    /// </summary>
    public class GatewayServiceClient : ServiceClientBase
    {
        public GatewaysModel GetAllGateways(GatewaySearchModel gatewaySearch)
        {
            return null;
        }

        public GatewayModel GetGatewaySettings(int GatewayId)
        {
            return null;
        }

        public GatewayModel AddGatewaySettings(GatewayModel gatewaysettings)
        {
            return null;
        }

        public StatusModel EditGatewaySettings(GatewayModel gatewaysettings)
        {
            return null;
        }

        public UserGatewaysModel GetUserGateways(UserGatewaySearchModel gatewaySearch)
        {
            return null;
        }

        public GatewayConfigVariablesModel GetGatewayConfigVariables(int gatewayId)
        {
            return null;
        }

        public StatusModel SetUserGatewayConfig(GatewayConfigVariablesModel gatewayconfig, int userId)
        {
            return null;
        }

        /// <summary>
        /// Currency settings are keyed by both gatewayId and userId. Neither id is validated here,
        /// so zero or unknown ids are accepted.
        /// </summary>
        public StatusModel SetUserGatewayCurrencySetting(GatewayCurrencySettingModel gatewayconfig, int gatewayId, int userId)
        {
            return null;
        }

        public StatusModel AddGatewayConfigVariables(GatewayConfigVariablesModel gatewayConfig, int gatewayId)
        {
            return null;
        }

        public StatusModel DeleteGateway(int gatewayId)
        {
            return null;
        }
    }
}
