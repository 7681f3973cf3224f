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
            
                var model = Transform.ToModel<IpAddressDto, IpAddress>(input);
                model.ApiUserId = ApiUserId;

                // if external has no value, then internal is by default false
                if (input.External == null || input.External == false)
                {
                    input.External = true;
                    input.Internal = false;
                }
                if (input.Internal == null)
                {
                    input.Internal = false;
                }
                //The api layer which is public, should also provide a way to add GarvaRen to the public network,so keeping the parameter
                model.Internal = (bool)input.Internal;
                var responseUri = _ipAddressTransaction.Add(model);
                return Request.CreateResponse(HttpStatusCode.OK, responseUri);
           

        }

        [Route("{ipAddressId:int:min(1)}")]
        [HttpDelete]
        [Audit("IpAddresss", "DeleteIpAddress", idPropertyName: "ipAddressId")]
        public HttpResponseMessage DeleteIpAddress(int ipAddressId)
        {
         
                _ipAddressTransaction.Delete(ipAddressId, ApiUserId);
                return ReturnStatus(HttpStatusCode.OK);
           

        }

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllIpAddresses([FromUri] IpAddressSearchDto searchDto)
        {

            var result = _ipAddressTransaction.GetAll(ApiUserId, searchDto.FreeSearch,searchDto.Take,searchDto.Skip,searchDto.Sortings,searchDto.Filters);
               
            return ReturnStatus(HttpStatusCode.OK, result);

        }

        [Route("{ipAddressId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetIpAddressDetail(int ipAddressId)
        {

            var result = _ipAddressTransaction.Get(ipAddressId, ApiUserId); ;
            return ReturnStatus(HttpStatusCode.OK, result);

        }
    }
}
