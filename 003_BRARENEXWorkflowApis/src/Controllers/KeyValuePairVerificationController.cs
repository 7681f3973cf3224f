/*
 * Serves the keyvaluepair routes, listing key value pairs and creating new ones, with data work
 * and permission checks handed to the injected transaction objects. The GET action checks model
 * state and a solution-artifacts permission, then returns the search result. The POST action
 * checks for blank fields and duplicate names, then admin rights, syncs enabled servers found for
 * the new entity, and inserts it last. Any exception in either action becomes a response through
 * HandleException.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.KeyValuePairVerification;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("keyvaluepair")]
    public class KeyValuePairVerificationController : BaseController
    {
        /// <summary>
        /// Set once by the constructor and never reassigned; each action reads the permission
        /// transaction, and only the POST action uses the server transaction.
        /// </summary>
        private readonly IKeyValuePairVerificationTransaction _iKeyValuePairTransaction;
        private readonly IUserPermissionsTransaction _IUserPermissionsTransaction;
        private readonly IServersTransaction _iServersTransaction;

        public KeyValuePairVerificationController(IKeyValuePairVerificationTransaction keyValuePairTransaction,
            IUserPermissionsTransaction userPermTransaction, IServersTransaction serversTransaction)
        {
            _iKeyValuePairTransaction = keyValuePairTransaction;
            _IUserPermissionsTransaction = userPermTransaction;
            _iServersTransaction = serversTransaction;
        }


        [Route("", Name = "GetAllKeyValuePairs")]
        [HttpGet]
        public HttpResponseMessage GetAllKeyValuePairs([FromUri] KeyValuePairVerificationDto searchDto)
        {
            try
            {
                HttpStatusCode statusCode;
                string message;
                if (!ModelState.IsValid)
                {
                    return ReturnStatus(HttpStatusCode.PreconditionFailed, ModelState);
                }


                // The returned status is compared with OK, and any other status is passed through
                // unchanged by ReturnStatus further down.
                var hasAccess = _IUserPermissionsTransaction.HasAccess(ApiUserId, false, RoleSection.SolutionRole, 0,
                    0, RoleSubSection.SolutionInstanceArtifacts);


                if (hasAccess.Equals(HttpStatusCode.OK))
                {
                    // Load key value pairs
                    var pairs = _iKeyValuePairTransaction.GetAllKeyValuePairs(searchDto);
                    statusCode = HttpStatusCode.OK;
                    message = GenericConstants.KeyPairGetMessage;
                    // An empty search gives 204 NoContent with its own message, while the pairs
                    // object is still passed to ApiResponse.
                    if (pairs.TotalRecords == 0)
                    {
                        statusCode = HttpStatusCode.NoContent;
                        message = GenericConstants.NoContentMessage;
                    }
                    // return response
                    return ApiResponse(statusCode, message, pairs);
                }
                return ReturnStatus(hasAccess);
            }
            catch (Exception exception)
            {
                return HandleException(exception);
            }
        }

        [Audit("KeyValuePairs", "CreateIaasKeyValuePair", "", "input.KeyValuePairName")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage CreateIaasKeyValuePair(KeyValuePairVerificationDto input)
        {
            try
            {
                var loggedUserId = ApiUserId;
                var key = Constants.ApiUrls.KeyValuePair;
                var userRoleId = (int)UserInfo.Role;
                // The name lookup runs before the blank-field check, yet the blank check answers
                // first, so a blank name returns 400 even when a matching record exists.
                var pair = _iKeyValuePairTransaction.FirstOrDefault(e => e.KeyValuePairName == input.KeyValuePairName,exclude: true);
                if (String.IsNullOrWhiteSpace(input.KeyValuePairName) ||
                    String.IsNullOrWhiteSpace(input.KeyValuePairPath) ||
                    String.IsNullOrWhiteSpace(input.KeyValuePairContent))
                {
                    return ReturnStatus(HttpStatusCode.BadRequest);
                }
                // A duplicate name returns 409 with the reason phrase and no body, before any
                // permission check is made.
                if (pair != null)
                {
                    return new HttpResponseMessage
                    {
                        StatusCode = HttpStatusCode.Conflict,
                        ReasonPhrase = GenericConstants.KeyValuePairNameExistsConstant
                    };
                }
                // Passing true with AdminUserRole means this action needs the admin role section
                // rather than the solution-artifacts access used by GET.
                var hasAccess = _IUserPermissionsTransaction.HasAccess(loggedUserId, true, RoleSection.AdminUserRole);

                if (hasAccess.Equals(HttpStatusCode.OK))
                {
                    var keyValuePair = Mapper.Map<DAL.Entities.GenericTableUtility>(input);
                    // Servers are looked up by the mapped entity's Id and the key value pair URL
                    // key before the entity is inserted, so syncing always happens ahead of the
                    // Insert call.
                    var servers =
                        _iServersTransaction.GetAllEnabledServersWithOwnerNameAndSearchParameter(keyValuePair.Id,
                            key);
                    // A null result or zero TotalRecords skips syncing, and the insert still goes
                    // ahead.
                    if (servers != null && servers.TotalRecords > 0)
                    {
                        var keyServers = Mapper.Map<DAL.Entities.Servers[]>(servers.Servers);
                        _iServersTransaction.SyncKeyPairsToServer(keyServers, userRoleId, loggedUserId);
                    }

                    _iKeyValuePairTransaction.Insert(keyValuePair);
                    return ApiResponse(HttpStatusCode.Created, GenericConstants.KeyPairCreatedMessage, input);
                }
                // Unlike GET, the status from HasAccess is not passed through: it becomes 401 when
                // HasError is true and 403 otherwise.
                return ReturnStatus(hasAccess.HasError() ? HttpStatusCode.Unauthorized : HttpStatusCode.Forbidden);
            }
            catch (Exception ex)
            {
                return HandleException(ex);
            }
        }
    }
}
