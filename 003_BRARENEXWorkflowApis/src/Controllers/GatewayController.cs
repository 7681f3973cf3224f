/*
 * Exposes HTTP endpoints for gateway settings, gateway config variables, per-user gateway config
 * and per-user gateway currency settings. Each action passes route, query or body values to the
 * injected gateway transaction and turns its result into an HttpResponseMessage. On the read
 * actions, a null result becomes RecordNotFound. Exceptions are sent through the base class's
 * TimeoutException, APIException and GeneralException helpers, and the exception each helper
 * returns is then thrown. Write actions answer with an anonymous object whose Id is the affected
 * record's id, written as a string.
 */
using System;
using System.Net;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Exceptions;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("gateways")]
    [ValidateRights]
    public class GatewayController : BaseController
    {  
        private readonly IGatewayTransaction _gatewayTransaction;
        private readonly IBillingConfigTransaction _billingConfigTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IUserTransaction _userTransaction;
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GatewayController(IGatewayTransaction gatewayTransaction, IUserPermissionsTransaction userPermTransaction, IUserTransaction userTransaction, IBillingConfigTransaction billlConfigTransaction)
        {           
            // The four transactions arrive only through this constructor and sit in read-only
            // fields, so they cannot be replaced after construction.
            _gatewayTransaction = gatewayTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _billingConfigTransaction = billlConfigTransaction;
        }
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        [AllowDefaulter]
        [HttpGet]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage GetAllGateways([FromUri]GatewaySearchDto searchDto)
        {
           
            // In each read action the RecordNotFound for a null result is thrown inside the try,
            // so the APIException clause below catches it and passes it through the base helper
            // before it leaves the action.
            try
            {
                // Because of [FromUri], searchDto is bound from the query string, not from a
                // request body.
                var gateways = _gatewayTransaction.GetAllGateways(searchDto);
                
                if (gateways == null)
                {
                    throw Exceptions.APIException.RecordNotFound;
                }                                          

                return Request.CreateResponse(HttpStatusCode.OK, gateways);
               
            }
            catch (TimeoutException exception)
            {
                // The catch clauses go from the most specific type to Exception. C# rejects a
                // clause placed after one that already catches its type, so the general clause has
                // to stay last.
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }          
        }
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        [AllowDefaulter]
        [HttpGet]
        [ValidateModel]
        [Route("{gatewayId:int:min(1)}")]
        public HttpResponseMessage GetGatewaySettings(int gatewayId)
        {
          
            try
            {
                // The int:min(1) constraint means a gatewayId of 0, a negative number or a
                // non-numeric segment does not match this route, so this action never runs for
                // such values.
                var gateways = _gatewayTransaction.GetGatewaySettings(gatewayId);

                if (gateways == null)
                {
                    throw Exceptions.APIException.RecordNotFound;
                }                

                return Request.CreateResponse(HttpStatusCode.OK, gateways);                
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Audit("Gateways", "AddGatewaySettings", "", "input.VariableName")]
        [HttpPost]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage AddGatewaySettings(GatewayDto input)
        {

            try
            {                
                // If the transaction returns null, reading GatewayId throws a
                // NullReferenceException. That exception falls to the general Exception clause and
                // goes through GeneralException.
                var id = _gatewayTransaction.AddGatewaySettings(input).GatewayId;              

                // The id is sent as a string: a GatewayId of 42 becomes {"Id":"42"}. This create
                // action answers 201 Created, while the other write actions answer 200.
                var obj = new
                {
                    Id = id.ToString()
                };

                return Request.CreateResponse(HttpStatusCode.Created, obj);
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }
        }

        
        /// <summary>
        /// The route has a gatewayId segment, but the action takes no gatewayId parameter, so the
        /// value from the URL is not passed to EditGatewaySettings; only the body is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Audit("Gateways", "EditGatewaySettings", "", "input.VariableName")]
        [HttpPut]
        [Route("{gatewayId:int:min(1)}")]
        [ValidateModel]
        public HttpResponseMessage EditGatewaySettings(GatewayDto input)
        {

           
            // id is declared before the try so the check after it can still use it. Unlike the
            // read actions, the RecordNotFound below is thrown outside the try and does not pass
            // through the base helpers.
            int id;
            try
            {
                id = _gatewayTransaction.EditGatewaySettings(input)?.GatewayId ?? 0;             

            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }

            // A missing gateway gives an id of zero rather than a gateway;
            // for example, 0 becomes RecordNotFound and 7 becomes {"Id":"7"} with 200.
            if (id <= 0)
            {                
                throw Exceptions.APIException.RecordNotFound;
            }

            var obj = new
            {
                Id = id.ToString()
            };

            return Request.CreateResponse(HttpStatusCode.OK, obj);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpDelete]
        [Audit("Gateways", "DeleteGateway", "gatewayId", "")]
        [Route("{gatewayId:int:min(1)}")]
        public HttpResponseMessage DeleteGateway(int gatewayId)
        {
           
            // The delete call receives ApiUserId from the base class along with the route's
            // gatewayId. This response is returned only on the success branch.
            var response = Request.CreateResponse();

            try
            {
                // Only a successful status gives 200; any other status falls through past the try and becomes
                // a bare 500 with no error detail.
                var status = _gatewayTransaction.DeleteGateway(ApiUserId, gatewayId);
                if (status.IsSuccess)
                {
                    response.StatusCode = HttpStatusCode.OK;                    
                    return response;
                }                
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }
            

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }


        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [AllowDefaulter]
        [Route("user-gateways")]
        public HttpResponseMessage GetUserGateways([FromUri]UserGatewaySearchDto searchDto)
        {        
            try
            {                
                // userGateway search values come from the query string. A null result follows the
                // same RecordNotFound path as the other read actions.
                var gateways = _gatewayTransaction.GetUserGateways(searchDto);

                if (gateways == null)
                {
                    throw Exceptions.APIException.RecordNotFound;
                }

                return Request.CreateResponse(HttpStatusCode.OK, gateways);
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }
        }
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [AllowDefaulter]
        [Route("{gatewayID:int:min(1)}/gateway-config-variables")]
        public HttpResponseMessage GetGatewayConfigVariables(int gatewayId)
        {
               

            try
            {
                // GetUserOwnerId() from the base class is passed together with gatewayId, so the
                // result depends on the caller as well as on the gateway.
                var gateways = _gatewayTransaction.GetGatewayConfigVariables(gatewayId, GetUserOwnerId());

                if (gateways == null)
                {
                    throw Exceptions.APIException.RecordNotFound;
                }
                return Request.CreateResponse(HttpStatusCode.OK, gateways);
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }
        }

        

        /// <summary>
        /// This route's constraint is min(0), so a gatewayId of 0 also matches. The action takes no
        /// route value, however; which gateway is meant comes only from the body input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Audit("Gateways", "AddGatewayConfigVariables", "", "input.VariableName")]
        [HttpPost]
        [Route("{gatewayID:int:min(0)}/gateway-config-variables")]
        [ValidateModel]
        public HttpResponseMessage AddGatewayConfigVariables(GatewayConfigVariablesDto input)
        {

            try
            {
               // This action answers 200 rather than 201, and Id is the GatewayId of the record
               // the transaction returns.
               var id =  _gatewayTransaction.AddGatewayConfigVariables(input).GatewayId;

        
                var obj = new
                {
                    Id = id.ToString()
                };

                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]        
        [Audit("Gateways", "AddUserGatewayConfig", "", "input.VariableName")]
        [ValidateModel]
        [HttpPost]
        [Route("user-gateways/{userId:int:min(1)}")]
        public HttpResponseMessage AddUserGatewayConfig(GatewayConfigVariablesDto input, int userId)
        {

            try
            {
                // userId comes from the route and input from the body. The reply carries the
                // GatewayId of the returned record.
                var id = _gatewayTransaction.AddUserGatewayConfig(input, userId).GatewayId;
                                              

                var obj = new
                {
                    Id = id.ToString()
                };

                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]        
        [Audit("Gateways", "AddUserGatewayCurrencySetting", "", "input.GatewayId")]
        [ValidateModel]
        [HttpPost]
        [Route("{gatewayId:int:min(1)}/user-gateways/{userId:int:min(1)}")]        
        public HttpResponseMessage AddUpdateUserGatewayCurrencySetting(GatewayCurrencySettingDto input, int gatewayId, int userId)
        {
            try
            {
                // Both route values are passed along with the body. The reply's Id is
                // GatewayCurrencyId, not a gateway id.
                var id = _gatewayTransaction.AddUpdateUserGatewayCurrencySetting(input, gatewayId, userId).GatewayCurrencyId;


                var obj = new
                {
                    Id = id.ToString()
                };

                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }
            catch (HttpStatusException exception)
            {
                // An HttpStatusException becomes a new APIException carrying its Status text and
                // StatusCode. Because it is thrown from a catch block, the APIException clause
                // below does not catch it, and it leaves the action as built here.
                throw new APIException(exception.Status.ToString(), exception.StatusCode);
            }
            catch (TimeoutException exception)
            {
                throw TimeoutException(exception);
            }
            catch (APIException exception)
            {
                throw APIException(exception);
            }           
            catch (Exception exception)
            {
                throw GeneralException(exception);
            }
        }

    }
}
