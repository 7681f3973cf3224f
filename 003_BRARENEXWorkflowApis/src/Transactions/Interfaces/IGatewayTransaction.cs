/*
 * Contract for gateways: searching all gateways or a user's, reading, adding and editing gateway
 * settings and configuration variables, per-user gateway config and currency settings, and
 * deletion.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IGatewayTransaction

    {
        GatewaysDto GetAllGateways(GatewaySearchDto creteria);
        UserGatewaysDto GetUserGateways(UserGatewaySearchDto creteria);

        GatewayConfigVariablesDto GetGatewayConfigVariables(int gatewayId, int ownerId);

        GatewayConfigVariablesDto AddUserGatewayConfig(GatewayConfigVariablesDto gatewayConfig, int userId);

        GatewayDto GetGatewaySettings(int gatewayId);

        GatewayDto AddGatewaySettings(GatewayDto gatewayDto);

        GatewayDto EditGatewaySettings(GatewayDto gatewayDto);

        GatewayConfigVariablesDto AddGatewayConfigVariables(GatewayConfigVariablesDto gatewayConf);

        /// <summary>
        /// Currency settings take the gateway id and user id beside the DTO.
        /// </summary>
        GatewayCurrencySettingDto AddUpdateUserGatewayCurrencySetting(GatewayCurrencySettingDto gatewayCurrencySetting, int gatewayId, int userId);
        
        /// <summary>
        /// apiUserId comes first here, while DeleteIpAddress and DeleteIaasBucketConfig put the
        /// object id first.
        /// </summary>
        StatusDto DeleteGateway(int apiUserId, int gatewayId);
    }
}
