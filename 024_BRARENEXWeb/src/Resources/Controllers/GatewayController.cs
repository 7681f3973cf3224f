namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's payment gateways (GatewayController, prefix "gateways"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class GatewayController
    {
        public const string GetAllGateways = "gateways";
        public const string GetGatewaySettings = "gateways/{gatewayId}";
        public const string AddGatewaySettings = "gateways";
        public const string EditGatewaySettings = "gateways/{gatewayId}";
        public const string DeleteGateway = "gateways/{gatewayId}";
        public const string GetUserGateways = "gateways/user-gateways";
        public const string GetGatewayConfigVariables = "gateways/{gatewayId}/gateway-config-variables";
        public const string AddGatewayConfigVariables = "gateways/{gatewayId}/gateway-config-variables";
        public const string SetUserGatewayConfig = "gateways/user-gateways/{userId}";
        public const string SetUserGatewayCurrencySetting = "gateways/{gatewayId}/user-gateways/{userId}";
    }
}
