/*
 * Serves the caller's custom fields over HTTP under panel-conf/custom-fields: list, add, read one,
 * update and delete. Each action runs its body inside WrapResponse and reads the caller's id with
 * CurrentApiUserId. It then calls the custom field transaction and returns that result with status
 * 200. Before list, add and update, the caller's id (or 0 when there is none) is written onto the
 * input as OwnerId. Delete receives that id as its first argument, and reading one field uses only
 * the id from the route.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;


using BRARENEX.Common.Logging;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;

using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models;
using System.Net.Http.Headers;
using BRARENEX.Workflow.Apis.Models.CustomField;



namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Custom Fields

    [RoutePrefix("panel-conf/custom-fields")]
    [ValidateRights]
    public class CustomFieldsController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ICustomFieldTransaction _customFieldTransaction;
        private readonly IUserTransaction _userTransaction;

        /// <summary>
        /// The dependencies are stored exactly as given, with no null checks, so a null transaction
        /// fails only when an action calls it.
        /// </summary>
        public CustomFieldsController(ICustomFieldTransaction customFieldTransaction, IUserPermissionsTransaction userPermTransaction, IUserTransaction userTransaction)
        {
            
            _customFieldTransaction = customFieldTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
        }

        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage ListAllCustomFields([FromUri] CustomFieldSearchDto searchDto) 
        {
            return WrapResponse(() =>
            {

                int? apiUserId = CurrentApiUserId();
                var responseMessage = new HttpResponseMessage();
                // the caller's own fields, one page (the default page size when none is asked)
                searchDto = searchDto ?? new CustomFieldSearchDto();
                // This runs only after the null fallback above, so a request with no query string
                // never reaches EnsureValidRange with a null.
                searchDto.EnsureValidRange();
                // Any OwnerId bound from the query is overwritten here, so the listing is scoped
                // by the token's user rather than by the request.
                searchDto.OwnerId = apiUserId ?? 0;
                var response = _customFieldTransaction.ListAllCustomFields(searchDto);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;

            });
        }


        /// <summary>
        /// The last Audit argument is plain text that names a path into this action's input
        /// parameter, so the compiler won't flag it if input or DisplayName is renamed.
        /// </summary>
        [Audit("CustomFields", "AddCustomField", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddCustomField(CustomFieldDto input) 
        {
            return WrapResponse(() =>
            {

                int? apiUserId = CurrentApiUserId();

                var responseMessage = new HttpResponseMessage();

                // Any OwnerId the body carries is replaced with the caller's id before saving, and
                // this becomes 0 when CurrentApiUserId yields null.
                input.OwnerId = apiUserId ?? 0;
                var response = _customFieldTransaction.AddCustomField(input);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }


        /// <summary>
        /// The min(1) constraint means 0, negative and non-numeric ids never match this route, so
        /// the action only ever sees ids of 1 or more.
        /// </summary>
        [Route("{customFieldId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetCustomFieldDetail(int customFieldId) 
        {
            return WrapResponse(() =>
            {



                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                // The lookup is given the route id alone, and the caller's id is not passed to it.
                var response = _customFieldTransaction.GetCustomFieldDetails(customFieldId);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }



        [Audit("CustomField", "UpdateCustomField", "input.CustomFieldId")]
        [ValidateModel]
        [HttpPut]
        [Route("{customFieldId:int:min(1)}")]
        public HttpResponseMessage UpdateCustomField(int customFieldId, CustomFieldDto input) 
        {
            return WrapResponse(() =>
            {


                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                input.OwnerId = apiUserId ?? 0;
                // The route id replaces any CustomFieldId in the body, so a PUT to .../7 whose
                // body says CustomFieldId 9 is sent to the transaction as field 7.
                input.CustomFieldId = customFieldId;
                var response = _customFieldTransaction.UpdateCustomField(input);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;



            });
        }



        [Audit("CustomField", "DeleteCustomField", "customFieldId")]
        [HttpDelete]
        [Route("{customFieldId:int:min(1)}")]
        public HttpResponseMessage DeleteCustomField(int customFieldId) 
        {
            return WrapResponse(() => {


                int? apiUserId = CurrentApiUserId(); //get from token

                var responseMessage = new HttpResponseMessage();

                // The user id goes first and the field id second, and since both are int a swapped
                // order would still compile.
                var response = _customFieldTransaction.DeleteCustomField(apiUserId ?? 0, customFieldId);                   

                   responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }
    }

    #endregion
}
