/*
 * Serves infrastructure-as-a-service endpoints under iaas. These cover configuration or metadata
 * lookup for a named virtualization platform, OS template metadata, create, read, update and
 * delete of Amazon bucket configurations, and a paged listing of bucket billing. Every action
 * wraps its body in WrapResponse and returns the transaction's result with status 200. The
 * metadata actions first fill nulls in the posted configuration with platform defaults and then
 * ask ConditionsSatisfied whether the key option is set. If it is, they fetch metadata; otherwise
 * they return the list from the matching Configs call.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using BRARENEX.Common.Helpers;

using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Iaas

    [ValidateRights]
    [RoutePrefix("iaas")]
    public class IaasController : BaseController
    {

        private readonly IServersTransaction _serverService;
        private readonly IIaasTransaction _iaasService;
        private readonly IIaasBucketBillingTransaction _iaasBucketBilling;
        private readonly IUserTransaction _userService;
        private readonly IBillingReportTransaction _billingReportService;
        private readonly IBillingConfigTransaction _BillingConfigService;
        private readonly IEmailHelperTransaction _emailHelperService;
        private readonly ICurrencyTransaction _CurrencyService;
        private readonly IOsTemplatesTransaction _osTemplatesService;

        /// <summary>
        /// The nine transactions are stored exactly as given, with no null checks.
        /// </summary>
        public IaasController(IServersTransaction serverRolesTransaction, IIaasTransaction iIaasTransaction,
                              IIaasBucketBillingTransaction iIaasBucketBillingTransaction, IUserTransaction iuserTransaction,
                              IBillingReportTransaction ibillingReportTransaction, IBillingConfigTransaction billingConfigTransaction, 
                              IEmailHelperTransaction emailHelperTransaction,ICurrencyTransaction currencyTransaction,
                              IOsTemplatesTransaction osTemplatesTransaction)
            
        {
            _serverService = serverRolesTransaction;
            _iaasService = iIaasTransaction;
            _iaasBucketBilling = iIaasBucketBillingTransaction;
            _userService = iuserTransaction;
            _billingReportService = ibillingReportTransaction;
            _BillingConfigService = billingConfigTransaction;
            _emailHelperService = emailHelperTransaction;
            _CurrencyService = currencyTransaction;
            _osTemplatesService = osTemplatesTransaction;

        }
        [Audit("Iaas", "MetaData", "", "iaasName")]
        [ValidateModel]
        [HttpPost]
        [Route("virtualization/{iaasName}/meta-data")]
        public HttpResponseMessage MetaData(string iaasName, [FromBody] IaasConfigsDto inputConfigsDto)
        {
            return WrapResponse(() =>
            {

                var responseMessage = new HttpResponseMessage();

                if (!string.IsNullOrEmpty(iaasName))
                {
                    // The == comparison on strings is ordinal and case-sensitive, so only an exact
                    // match with IaasMessages.Amazon takes this branch. Every other non-empty name
                    // falls to the VMware defaults and the InfrastructureId check below.
                    if (iaasName == IaasMessages.Amazon)
                    {

                        // Defaults are applied before ConditionsSatisfied so that the check judges
                        // the filled-in object rather than the raw body.
                        inputConfigsDto.UpdateNullsWithDefaultsAmazon();



                        // When RegionId is satisfied, the caller gets metadata; otherwise the
                        // caller gets the configurations list.
                        if (inputConfigsDto.ConditionsSatisfied(IaasOptions.RegionId))
                        {
                            var congigData = _iaasService.GetIaasMetaData(iaasName, null, inputConfigsDto);
                            responseMessage = Request.CreateResponse(HttpStatusCode.OK, congigData);
                        }
                        else
                        {
                            // ToList materializes the sequence while still inside WrapResponse, so
                            // any error raised while enumerating it surfaces here rather than when
                            // the response is written.
                            var congigData = _iaasService.GetIaasConfigs(inputConfigsDto).ToList();

                            responseMessage = Request.CreateResponse(HttpStatusCode.OK, congigData);
                        }
                    }
                    else
                    {
                        inputConfigsDto.UpdateNullsWithDefaultsVMware();
                        // The non-Amazon path gates on InfrastructureId instead of RegionId, which
                        // makes the same input answer differently depending on the platform name.
                        if (inputConfigsDto.ConditionsSatisfied(IaasOptions.InfrastructureId))
                        {
                            var congigData = _iaasService.GetIaasMetaData(iaasName, null, inputConfigsDto);
                            responseMessage = Request.CreateResponse(HttpStatusCode.OK, congigData);
                        }
                        else
                        {
                            var congigData = _iaasService.GetIaasConfigs(inputConfigsDto).ToList();


                            responseMessage = Request.CreateResponse(HttpStatusCode.OK, congigData);
                        }
                    }



                }
                else
                {
                    // An empty name raises HCException with the AmazonInputModelIsInvalid code,
                    // whatever platform was intended; how that exception becomes a response is
                    // left to WrapResponse.
                    var error = ObjectFactory.CreateDefaultErrorResponse(MessageCodes.AmazonInputModelIsInvalid);
                    throw new HCException(error);
                }

                return responseMessage;


            });
        }


        [Audit("Iaas", "OSTempMetaData", "", "iaasName")]
        [ValidateModel]
        [HttpPost]
        [Route("virtualization/{iaasName}/ostemp-meta-data")]
        public HttpResponseMessage OSTempMetaData(string iaasName, [FromBody] IaasOSTempConfigsDto inputConfigsDto)
        {
            return WrapResponse(() =>
            {

                var responseMessage = new HttpResponseMessage();



                // This action never reads the route's iaasName: it applies the Amazon defaults and
                // passes IaasMessages.Amazon below, so every name in the URL takes the Amazon
                // path.
                inputConfigsDto.UpdateNullsWithDefaultsAmazon();



                if (inputConfigsDto.ConditionsSatisfied(IaasOptions.RegionId))
                {
                    // The two nulls fill the positions between the platform name and the
                    // configuration, so only the name and the input carry data.
                    var congigData = _iaasService.GetIaasOSTempMetaData(IaasMessages.Amazon, null, null, inputConfigsDto);
                    responseMessage = Request.CreateResponse(HttpStatusCode.OK, congigData);
                }
                else
                {
                    // As in MetaData, the result is materialized with ToList inside WrapResponse.
                    var congigData = _iaasService.GetIaasOSTempConfigs(inputConfigsDto).ToList();

                    responseMessage = Request.CreateResponse(HttpStatusCode.OK, congigData);
                }

                return responseMessage;


            });
        }

        /// <summary>
        /// As with the other Audit attributes, the final argument is a text path into input that a
        /// rename of the parameter or property won't update.
        /// </summary>
        [Audit("Iaas", "SaveIaasBucketConfig", "", "input.IaasBucketConfigId")]
        [Route("amazon/bucket-config")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SaveIaasBucketConfig(IaasBucketConfigDto input)
        {
            return WrapResponse(() =>
            {


                int? apiUserId = CurrentApiUserId();

                var responseMessage = new HttpResponseMessage();

                // The input goes to SaveIaasBucketConfig unchanged: no id from a route and no user
                // id are set on it.
                var response = _iaasService.SaveIaasBucketConfig(input);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;



            });

        }



        [ValidateModel]
        [HttpGet]
        [Route("amazon/bucket-config")]
        public HttpResponseMessage GetAllIaasBucketConfigs([FromUri] IaasBucketConfigSearchDto iaasBucketConfig)
        {
            return WrapResponse(() =>
            {


                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();
                // EnsureValidRange runs on the bound search object before it reaches the
                // transaction.
                iaasBucketConfig.EnsureValidRange();
                var response = _iaasService.GetAllIaasBucketConfigs(iaasBucketConfig);



                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);



                return responseMessage;

            });
        }



        /// <summary>
        /// Because the route is named GetIaasBucketConfigDetails, code that builds links by route
        /// name depends on this exact string.
        /// </summary>
        [Route("amazon/bucket-config/{backetId:int:min(1)}", Name = "GetIaasBucketConfigDetails")]
        [HttpGet]
        public HttpResponseMessage GetIaasBucketConfigDetails(int backetId)
        {
            return WrapResponse(() =>
            {


                int? apiUserId = CurrentApiUserId();
                var responseMessage = new HttpResponseMessage();

                var response = _iaasService.GetIaasBucketConfigDetails(backetId);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }



        [Audit("Iaas", "DeleteBucketConfig", "backetId")]
        [HttpDelete]
        [Route("amazon/bucket-config/{backetId:int:min(1)}")]
        public HttpResponseMessage DeleteBucketConfig(int backetId)
        {
            return WrapResponse(() =>
            {


                int? apiUserId = CurrentApiUserId();  
                var responseMessage = new HttpResponseMessage();

                // Unlike the custom field and notification deletes, this call takes the bucket id
                // first and the user id second.
                var response = _iaasService.DeleteIaasBucketConfig(backetId, apiUserId ?? 0);
                           

                   responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }


        [Audit("Iaas", "UpdateBucketConfig", "BacketId")]
        [ValidateModel]
        [HttpPut]
        [Route("amazon/bucket-config/{backetId:int:min(1)}")]
        public HttpResponseMessage UpdateBucketConfig(int backetId, IaasBucketConfigDto input)
        {
            return WrapResponse(() =>
            {


                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                // The route's id names the configuration the input changes.
                input.IaasBucketConfigId = backetId;
                // Updates go through AddUpdateIaasBucketConfig rather than the
                // SaveIaasBucketConfig used by POST, so changing one of those transaction methods
                // does not change the other path.
                var response = _iaasService.AddUpdateIaasBucketConfig(input);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }

        
        [ValidateModel]
        [HttpGet]
        [Route("amazon/bucket-billing")]
        public HttpResponseMessage GetAllUsersIaasBucketBilling([FromUri] IaasBucketBillingSearchDto iaasBucketBillingSearch)
        {
            return WrapResponse(() =>
            {
                int? apiUserId = CurrentApiUserId();
                var responseMessage = new HttpResponseMessage();
                // Unlike the custom field and notification listings, no user id is stamped onto
                // this search, so the result is not narrowed to the caller here.
                iaasBucketBillingSearch.EnsureValidRange();
                var response = _iaasBucketBilling.GetIaasBucketBilling(iaasBucketBillingSearch);


                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;

            });
        }


    }


    #endregion
}
