/*
 * Manages virtualization IP addresses: add one, delete one, list them with filters, or fetch one
 * by id, each through the IP address transaction. For add, delete and detail, the result's own
 * success flag picks the status. Success gives 200, failure gives the result's HttpStatus, and in
 * both cases the result object is the response body.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Environment;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("virtualization/ip-addresses")]
    [ValidateRights]
    public class IpAddressController : BaseController
    {
        private readonly IIpAddressTransaction _ipAddressTransaction;
        private readonly IClusterConfigurationsTransaction _clusterConfigurationTransaction;
        private readonly IServersTransaction _serversTransaction;

        public IpAddressController(IIpAddressTransaction ipAddressTransaction, IClusterConfigurationsTransaction clusterConfigurationTransaction, IServersTransaction serversTransaction)
        {
            _ipAddressTransaction = ipAddressTransaction;
            _clusterConfigurationTransaction = clusterConfigurationTransaction;
            _serversTransaction = serversTransaction;
        }

        [Route("")]
        [HttpPost]
        [Audit("IpAddresss", "AddIpAddress", null, "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddIpAddress(IpAddressDto input)
        {
            
                // The caller's id is set on the DTO before it reaches the transaction.
                input.ApiUserId = ApiUserId;

                // if external has no value, then internal is by default false
                if (input.External == null)
                {
                    // A null External is treated as external-only. External becomes true and
                    // Internal is set to false, overriding any value the client sent.
                    input.External = true;
                    input.Internal = false;
                }
                // If External was given but Internal was not, Internal defaults to false. After
                // these two checks Internal is never null, so the bool cast below cannot fail.
                if (input.Internal == null)
                {
                    input.Internal = false;
                }
                //The api layer which is public, should also provide a way to add GarvaRen to the public network,so keeping the parameter
                var responseUri = _ipAddressTransaction.AddIpAddress(input, (bool)input.Internal);
                // This action builds its response with Request.CreateResponse directly instead of
                // ReturnStatus, and it sends the whole result object as the body.
                return Request.CreateResponse(responseUri.IsSuccess ? HttpStatusCode.OK : responseUri.HttpStatus, responseUri);
           

        }

        /// <summary>
        /// Ids below 1 fail the route constraint, so they never reach the delete.
        /// </summary>
        [Route("{ipAddressId:int:min(1)}")]
        [HttpDelete]
        [Audit("IpAddresss", "DeleteIpAddress", idPropertyName: "ipAddressId")]
        public HttpResponseMessage DeleteIpAddress(int ipAddressId)
        {
         
                var status = _ipAddressTransaction.DeleteIpAddress(ipAddressId, ApiUserId);
                return ReturnStatus(status.IsSuccess ? HttpStatusCode.OK : status.HttpStatus, status);
           

        }

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllIpAddresses([FromUri] IpAddressSearchDto searchDto)
        {

            // A null search DTO is replaced with an empty one. The list is returned with 200
            // whatever it contains.
            var result = _ipAddressTransaction.GetAllIpAddresses(searchDto ?? new IpAddressSearchDto());
               
            return ReturnStatus(HttpStatusCode.OK, result);

        }

        [Route("{ipAddressId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetIpAddressDetail(int ipAddressId)
        {

            // Unlike the list action, the detail result's success flag can change the status from
            // 200 to the result's own HttpStatus.
            var result = _ipAddressTransaction.GetIpAddressDetails(ipAddressId);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);

        }
    }
}
