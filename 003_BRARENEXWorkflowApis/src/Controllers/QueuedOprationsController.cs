/*
 * Web API endpoints that confirm, start, cancel, read, list and delete queued operations. Start,
 * cancel, read and delete share one access check. It loads the operation, resolves its ApiUserId
 * to a user through the user transaction, then asks the permission transaction whether
 * ConditionalApiUserId has rights over that user's UserId. When it does not, the action answers
 * with status and code 421 in an ExceptionResultDto. Start, cancel and read skip the check when
 * IsCurrentUserConditionalApiUser is true; delete runs it for every caller. Confirmation carries
 * AllowAnonymous and is keyed by a hash taken from the URL. Every action logs exceptions and turns
 * them into responses through GetExceptionResponse.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.QueuedOperation;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("queued-operations")]
    [ValidateRights]
    public class QueuedOprationsController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IUserTransaction _userTransaction;
        /// <summary>
        /// The user transaction resolves an operation's ApiUserId to its user, whom the access
        /// checks ask rights over.
        /// </summary>
        public QueuedOprationsController(IQueuedOperationTransaction queuedOperationTransaction, IUserPermissionsTransaction userPermTransaction, IUserTransaction userTransaction, IEmailHelperTransaction emailHelperTransaction) {
            // These four dependencies are stored as given; none is null-checked here.
            _queuedOperationTransaction = queuedOperationTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _emailHelperTransaction = emailHelperTransaction;
        }

        /// <summary>
        /// Updates queued operation
        /// </summary>
        /// <param name="hashId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{hashId}/confirm")]
        [HttpPut]
        [ValidateModel]
        [AllowAnonymous]
        [Audit("QueuedOperations", "UpdateQueuedOperation", "input")]
        public HttpResponseMessage UpdateQueuedOperation(string hashId, OperationsDto input)
        {
            try
            {
                // The hash from the URL replaces any ConfirmationHash in the body, so the value in
                // the path is the one the transaction receives. If the body is missing, input is
                // null and this line throws into the catch.
                input.ConfirmationHash = hashId;
                var status = _queuedOperationTransaction.UpdateQueuedOperation(input);
                // A failed status is answered as 400, with the transaction's ErrorDesc as the
                // message. On success an empty UpdateResultDto is returned rather than any
                // operation data.
                if (!status.IsSuccess)
                    return Request.CreateResponse<ExceptionResultDto>(HttpStatusCode.BadRequest, new ExceptionResultDto { Code = 400, Message = status.ErrorDesc });
                return Request.CreateResponse(HttpStatusCode.OK, new UpdateResultDto());
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Starts queued operation if authenticated user is owner of queued operation
        /// </summary>
        /// <param name="queuedOperationId"></param>
        /// <returns></returns>
        [Route("{queuedOperationId:int:min(1)}/start")]
        [HttpPut]
        [ValidateModel]
        [Audit("QueuedOperations", "StartQueuedOperation", "queuedOperationId")]
        public HttpResponseMessage StartQueuedOperation(int queuedOperationId)
        {
            try
            {
                
                // Super admins skip the owner check; everyone else must have rights over the
                // operation's user (be it, or stand above it).
                if (!IsCurrentUserConditionalApiUser)
                {
                    // The details are loaded only to find the operation's owner; they are not part
                    // of the response.
                    var operationDto = _queuedOperationTransaction.GetQueuedOperationDetails(queuedOperationId);
                    // ValidateRights is given the UserId of the resolved user, not the operation's
                    // ApiUserId itself.
                    var opsUser = _userTransaction.GetUserDetails(operationDto.ApiUserId);

                    // On refusal the action returns before StartQueuedOperation is called, so
                    // nothing is changed.
                    if (!_userPermTransaction.ValidateRights(ConditionalApiUserId, opsUser.UserId))
                        return Request.CreateResponse<ExceptionResultDto>((HttpStatusCode) 421,
                            new ExceptionResultDto
                            {
                                Code = 421,
                                Message = "This user is not allowed to start this queued operation."
                            });
                }

                // The response carries only the id returned by the transaction, wrapped in a
                // QueuedOperationsDto.
                int result = _queuedOperationTransaction.StartQueuedOperation(queuedOperationId);
                return Request.CreateResponse(HttpStatusCode.OK, new QueuedOperationsDto {QueuedOperationId = result});
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Cancels queued operation if authenticated user is owner of queued operation
        /// </summary>
        /// <param name="queuedOperationId"></param>
        /// <returns></returns>
        [Route("{queuedOperationId:int:min(1)}/cancel")]
        [HttpPut]
        [Audit("QueuedOperations", "CancelQueuedOperation", "queuedOperationId")]
        [ValidateModel]
        public HttpResponseMessage CancelQueuedOperation(int queuedOperationId)
        {
            try
            {
                
                // The same owner check as the start action, with its own refusal message; on
                // refusal CancelQueuedOperation is never reached.
                if (!IsCurrentUserConditionalApiUser)
                {
                    var operationDto = _queuedOperationTransaction.GetQueuedOperationDetails(queuedOperationId);
                    var opsUser = _userTransaction.GetUserDetails(operationDto.ApiUserId);

                    if (!_userPermTransaction.ValidateRights(ConditionalApiUserId, opsUser.UserId))
                        return Request.CreateResponse<ExceptionResultDto>((HttpStatusCode)421, new ExceptionResultDto { Code = 421, Message = "This user is not allowed to cancel this queued operation." });
                }
                // As with start, only the id returned by the transaction goes back, in a
                // QueuedOperationsDto.
                int result = _queuedOperationTransaction.CancelQueuedOperation(queuedOperationId);
                return Request.CreateResponse(HttpStatusCode.OK, new QueuedOperationsDto { QueuedOperationId = result });
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Returns queued operation details by its id
        /// </summary>
        /// <param name="queuedOperationId"></param>
        /// <returns></returns>
        [Route("{queuedOperationId:int:min(1)}", Name = "GetQueuedOperationDetails")]
        [HttpGet]
        public HttpResponseMessage GetQueuedOperationDetails(int queuedOperationId)
        {
            try
            {
                                // The details are fetched before the branch, unlike in start and
                                // cancel, because they also form the response body. When the check
                                // is skipped, they are returned as loaded.
                                var operationDto = _queuedOperationTransaction.GetQueuedOperationDetails(queuedOperationId);
                if (!IsCurrentUserConditionalApiUser)
                {
                    var opsUser = _userTransaction.GetUserDetails(operationDto.ApiUserId);

                    if (!_userPermTransaction.ValidateRights(ConditionalApiUserId, opsUser.UserId))
                        return Request.CreateResponse<ExceptionResultDto>((HttpStatusCode)421, new ExceptionResultDto { Code = 421, Message = "This user is not allowed to read this queued operation." });
                }
                
                return Request.CreateResponse(HttpStatusCode.OK, operationDto);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Returns list of all queued operations
        /// </summary>
        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllQueuedOperations([FromUri]QueuedOperationSearchDto searchDto)
        {
            try
            {
                // Here the requested ApiUserId goes to ValidateRights, as the operation's user does
                // above; with no ApiUserId there is no check.
                if(searchDto.ApiUserId.HasValue && _userPermTransaction.ValidateRights(ConditionalApiUserId, searchDto.ApiUserId.Value) == false)
                    return Request.CreateResponse<ExceptionResultDto>((HttpStatusCode)421, new ExceptionResultDto { Code = 421, Message = "This user is not allowed to read queued operations of specific user." });

                // Without a user filter, a caller other than the host sees only its own operations.
                if (!searchDto.ApiUserId.HasValue && !IsHost)
                    searchDto.ApiUserId = ConditionalApiUserId;

                // Example: a non-host caller whose ConditionalApiUserId is 7 and who sends no
                // ApiUserId has the filter set to 7 before this call. Asking for ApiUserId 9 goes
                // through only if ValidateRights(7, 9) is true. A host with no ApiUserId gets the
                // search unfiltered by user. searchDto is read without a null check, so a request
                // that binds it as null throws into the catch.
                var queuedOperationDto = _queuedOperationTransaction.GetAllQueuedOperations(searchDto);
                return Request.CreateResponse(HttpStatusCode.OK, queuedOperationDto);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Deletes queued operation
        /// </summary>
        /// <param name="queuedOperationId"></param>
        /// <returns></returns>
        [Route("{queuedOperationId:int:min(1)}")]
        [HttpDelete]
        [Audit("QueuedOperations", "DeleteQueuedOperation", "queuedOperationId")]
        public HttpResponseMessage DeleteQueuedOperation(int queuedOperationId)
        {
            try
            {
                // There is no IsCurrentUserConditionalApiUser bypass here, unlike start, cancel
                // and read, so every caller goes through the owner check.
                var operationDto = _queuedOperationTransaction.GetQueuedOperationDetails(queuedOperationId);
                var opsUser = _userTransaction.GetUserDetails(operationDto.ApiUserId);

                if (!_userPermTransaction.ValidateRights(ConditionalApiUserId, opsUser.UserId))
                    return Request.CreateResponse<ExceptionResultDto>((HttpStatusCode)421, new ExceptionResultDto { Code = 421, Message = "This user is not allowed to delete this queued operation." });

                // ConditionalApiUserId is passed along with the id. The transaction's result is
                // not inspected, and success is reported as an empty DeleteResultDto.
                _queuedOperationTransaction.DeleteQueuedOperation(ConditionalApiUserId, queuedOperationId);
                return Request.CreateResponse(HttpStatusCode.OK, new DeleteResultDto());
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }
    }
}
