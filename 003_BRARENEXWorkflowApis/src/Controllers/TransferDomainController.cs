/*
 * Serves transfer-domain records: a list with optional query filters, creating a transfer for the
 * caller, deleting by id and fetching one by id. Each action hands its work to the injected
 * transferred-domain transaction and turns the result into a status code. A success flag picks
 * between a success code and 400 or 404, and a null detail becomes 404. The caller's identity
 * comes from the base controller's ApiUserId and is stamped onto writes rather than read from the
 * body.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using Autofac;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("transfer-domain")]
    [ValidateRights]
    public class TransferDomainController : BaseController
    {

        #region Inject Dependency Classes

        private readonly ITransferedDomainTransaction _transferedDomainTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;

        #endregion Inject Dependency Classes

        #region Constructors

        public TransferDomainController(ITransferedDomainTransaction transferedDomainTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _transferedDomainTransaction = transferedDomainTransaction;
            _userPermTransaction = userPermTransaction;
        }

        #endregion Constructors


        [HttpGet]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage GetAllTransferDomain([FromUri] TransferedDomainSearchDto searchDto)
        {
            // A null search object is replaced by an empty one, so the transaction always receives
            // a non-null filter.
            return OkResponse(_transferedDomainTransaction.GetAllTransferedDomains(searchDto ?? new TransferedDomainSearchDto()));
        }



        /// <summary>
        /// Add new TransferDomain 
        /// </summary>
        /// <param name="input">TransferDomain data object</param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ValidateModel]
        [Audit("TransferDomain", "AddTransferDomain", "", "input.DomainName")]
        public HttpResponseMessage AddTransferDomain(TransferedDomainDto input)
        {
            // The registrar's refusal (an unknown domain, an account already holding it) is answered 400 with its reason.
            input.ApiUserId = ApiUserId;
            // The assignment just above overwrites any ApiUserId the client sent in the body, so
            // the new record is tied to the authenticated caller.
            var result = _transferedDomainTransaction.AddTransferedDomain(input);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }


        /// <summary>
        /// The int:min(1) constraint stops zero, negative and non-numeric ids from matching this
        /// route at all. Any unsuccessful result is reported as 404, whatever its cause.
        /// </summary>
        [Route("{domainId:int:min(1)}")]
        [HttpDelete]
        [Audit("TransferDomain", "DeleteDomain", "domainId", "")]
        public HttpResponseMessage DeleteTransferedDomain(int domainId)
        {
            var result = _transferedDomainTransaction.DeleteTransferedDomain(domainId, ApiUserId);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, result);
        }


        /// <summary>
        /// The route is named so that other actions can build a link to a domain's details by name.
        /// A null result becomes 404 with the shared not-found message.
        /// </summary>
        [Route("{domainId:int:min(1)}", Name = "GetTransferedDomainDetails")]
        [HttpGet]
        public HttpResponseMessage GetTransferedDomainDetails(int domainId)
        {
            var result = _transferedDomainTransaction.GetTransferedDomainDetails(domainId);
            return result == null ? ReturnStatus(HttpStatusCode.NotFound, new StatusDto { ErrorDesc = ValidationMessages.NotFound }) : OkResponse(result);
        }

    }
}
