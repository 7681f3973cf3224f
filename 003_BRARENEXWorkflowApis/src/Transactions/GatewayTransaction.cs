/*
 * Exposes gateway operations (listing, adding, editing, reading and deleting gateway settings,
 * user gateways, config variables and per-user currency settings) by passing each call unchanged
 * to one GatewayService created with each transaction instance. No method here checks, maps or
 * transforms its input or output. Results, nulls and exceptions come straight from the service.
 * Methods share no state besides that service instance and need no set call order.
 */
#region References
using AutoMapper;
using BRARENEX.Common.Hooks.Interfaces;
#region AOP Custom usings
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services.Services;
#endregion
#endregion
namespace BRARENEX.Workflow.Apis.Transactions
{
    #region Transaction
    public partial class GatewayTransaction : TransactionBase, IGatewayTransaction
    {
        #region Auto Generated

        /// <summary>
        /// Where the gateways are kept.
        /// </summary>
        private readonly GatewayService _gatewayService = new GatewayService();

        #endregion
    
        #region Constructors
        #endregion
         #region New Methods
        #endregion
        #region Overrides / Interface Implementation
        #endregion

        #region Gateway

      

       

        /// <summary>
        /// The search criteria reach the service as given, so a null criteria object is handled
        /// there, not here.
        /// </summary>
        public GatewaysDto GetAllGateways(GatewaySearchDto creteria)
        {
            return _gatewayService.GetAllGateways(creteria);
        }
        public GatewayDto AddGatewaySettings(GatewayDto gatewayDto)
        {

           return _gatewayService.AddGatewaySetting(gatewayDto);
        }

        public GatewayDto EditGatewaySettings(GatewayDto gatewayDto)
        {
         
           return _gatewayService.EditGatewaySetting(gatewayDto);
        }
        public GatewayDto GetGatewaySettings(int gatewayId)
        {
        
           return _gatewayService.GetGatewaySetting(gatewayId);
        }
        /// <summary>
        /// Both ids are forwarded in the same order, apiUserId first. The result is the service's
        /// status object, not the removed gateway.
        /// </summary>
        public StatusDto DeleteGateway(int apiUserId, int gatewayId)
        {
          
            return _gatewayService.DeleteGateway(apiUserId, gatewayId);
        }


        public UserGatewaysDto GetUserGateways(UserGatewaySearchDto creteria)
        {

            return _gatewayService.GetUserGateways(creteria);
        }

        /// <summary>
        /// Both ids are int, so argument order matters: gatewayId then ownerId, matching the
        /// service call. Swapping them would still compile.
        /// </summary>
        public GatewayConfigVariablesDto GetGatewayConfigVariables(int gatewayId,int ownerId)
        {


           
            return _gatewayService.GetGatewayConfigVariables(gatewayId,ownerId);

        }

        public GatewayConfigVariablesDto AddGatewayConfigVariables(GatewayConfigVariablesDto gatewayConf)
        {
            return _gatewayService.AddGatewayConfigVariables(gatewayConf);
        }

        public GatewayConfigVariablesDto AddUserGatewayConfig(GatewayConfigVariablesDto gatewayConfig, int userId)
        {
            return _gatewayService.AddUserGatewayConfig(gatewayConfig, userId);
        }

        /// <summary>
        /// The gateway and user come as separate arguments rather than from the dto, and are
        /// forwarded unchanged alongside it.
        /// </summary>
        public GatewayCurrencySettingDto AddUpdateUserGatewayCurrencySetting(GatewayCurrencySettingDto gatewayCurrencySetting, int gatewayId, int userId)
        {
            return _gatewayService.AddUpdateUserGatewayCurrencySetting(gatewayCurrencySetting, gatewayId,userId);
        }
        #endregion
    }
    #endregion
}
