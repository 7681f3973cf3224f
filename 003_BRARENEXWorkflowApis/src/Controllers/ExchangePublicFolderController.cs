/*
 * Serves the Web API routes under exchange/public-folders. The class-level ValidateRights
 * attribute applies to every action. The list action turns a search DTO into a role-filtered,
 * sorted and paged query. The add action derives three quota limits from the organization's
 * storage limit, stores the folder, then synchronizes it with Active Directory and grants a
 * permission. Delete records a queued operation, runs the deletion, calls the operations endpoint
 * and stores the outcome. The remaining actions map the request body and route id to an entity,
 * call the public folder transaction and turn its result or success flag into a status code. All
 * actions share the injected transactions and the caller's id and role flags (ConditionalApiUserId
 * and its companions).
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Helpers;
using System.Linq.Expressions;
using System.Linq;
using ExchangePublicFolder = BRARENEX.DAL.Entities.ExchangePublicFolder;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// This class handles all CRUD operation and some related functionalities for PublicFolder Type Logon
    /// </summary>
    [ValidateRights]
    [RoutePrefix("exchange/public-folders")]
    public partial class ExchangePublicFolderController : BaseController
    {
        /// <summary>
        /// The transaction objects arrive through the constructor and are assigned once there;
        /// being readonly, they stay the same for the lifetime of the controller instance.
        /// </summary>
        readonly IUserPermissionsTransaction _userPermissionsTransaction;
        readonly IExchangeMailDomainTransaction _mailDomainTransaction;
        readonly IExchangePublicFolderTransaction _publicFolderTransaction;
        readonly IQueuedOperationTransaction _queuedOperationTransaction;
        readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// Construct an instance
        /// </summary>
        /// <param name="organizationTransaction"></param>
        /// <param name="mailDomainTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="exgPublicFolderTransaction"></param>
        /// <param name="queuedOperationTransaction"></param>
        public ExchangePublicFolderController(IOrganizationTransaction organizationTransaction,
            IExchangeMailDomainTransaction mailDomainTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IExchangePublicFolderTransaction exgPublicFolderTransaction,
            IQueuedOperationTransaction queuedOperationTransaction)
        {
            // The constructor parameters come in a different order from the fields, so each one is
            // assigned to its field by name rather than by position.
            _userPermissionsTransaction = userPermTransaction;
            _mailDomainTransaction = mailDomainTransaction;
            _publicFolderTransaction = exgPublicFolderTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
            _organizationTransaction = organizationTransaction;
        }

        /// <summary>
        /// Get the complete list of PublicFolders for a particular organization & Exchange Server combination.
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns>HTTPResponseMessage with appropriate HTTP Status Code. The response body contains the details of the search results in ResultsDto</returns>
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangePublicFolders([FromUri]ExchangePublicFolderSearchDto searchDto)
        {
            var startDt = DateTime.UtcNow;
            // The response starts out as a successful listing, and later steps only overwrite the
            // parts that differ: the error flag and message, the count and the results.
            var resDto = new ResultsDto
            {
                IsError = false,
                CrudOperationType = (int)CrudOperation.Listed,
                StatusMessage = Constants.Http.Success.RecordsFetchedSuccess,
            };

            // Model binding from the URI can give null when the query string binds to nothing, so
            // an empty search DTO is used and its own defaults decide validity below.
            if (searchDto == null)
                searchDto = new ExchangePublicFolderSearchDto();

            // A request that fails validation still gets 200 OK; the failure is reported only
            // through IsError and the DTO's Error text, so callers must check the body rather than
            // the status code.
            if (!searchDto.IsValid4Get)
            {
                resDto.IsError = true;
                resDto.StatusMessage = searchDto.Error;
                return Request.CreateResponse(HttpStatusCode.OK, resDto);
            };

            //Step-2: Update conditional userId is OrgAdmin or Not
            SearchHelper.UpdateConditionalIds(ref searchDto, ConditionalApiUserId, ConditionalApiUserIsSupportAdmin, ConditionalApiUserIsOrgAdmin);
            //If ( Id != 0 & UserId != 0, retruns Id is Part of user or Not)
            if (searchDto.PublicFolderId.HasValue && searchDto.PublicFolderId.Value != 0 && searchDto.UserId.HasValue && searchDto.UserId.Value != 0)
            {
                //Id is Part User or Not
                var isPart = _publicFolderTransaction.IsPart(searchDto.PublicFolderId.Value, searchDto.UserId.Value);
                // With both a folder id and a user id set after UpdateConditionalIds, the action
                // becomes a membership check: TotalCount is 1 if the folder belongs to the user
                // and 0 if not. Results is left as an empty list, and no search runs.
                resDto.TotalCount = isPart ? 1 : 0;
                resDto.Results = new List<ExchangePublicFolderSearchResultDto>();
                return Request.CreateResponse(HttpStatusCode.OK, resDto);
            }

            //Step-3: Update condition based upon login user role like(OrgAdmin/OrgEmp/SupportAdmin) and prepare expression
            Expression<Func<ExchangePublicFolder, bool>> whereClause = m => m.PublicFolderId > 0 &&
                    (m.ExchangeServer.Organization.OwnerId == ConditionalApiUserId || !ConditionalApiUserIsOrgAdmin) &&
                    (m.ExchangeServer.Organization.OwnerId == ConditionalApiUserId || m.ExchangeServer.Id == ConditionalApiUserId || !ConditionalApiUserIsSupportAdmin) &&
                    (m.UserOrganizations.Any(x => x.UserId == ConditionalApiUserId)) &&
                    (searchDto.PublicFolderId == null || m.PublicFolderId == searchDto.PublicFolderId) &&
                    (searchDto.OrganizationId == null || m.ExchangeServer.OrganizationId == searchDto.OrganizationId) &&
                    (searchDto.ExchangeServerId == null || m.ExchangeServer.Id == searchDto.ExchangeServerId) &&
                    (searchDto.FilterPFName == null || m.PFName.Contains(searchDto.FilterPFName)) &&
                    (searchDto.FilterIsEnabled == null || m.IsEnabled == searchDto.FilterIsEnabled);

            //Step-4: Get Order by
            Expression<Func<ExchangePublicFolder, string>> orderByClause = GetExchangePublicFolderExpression(searchDto.SortBy);
            //Sort order
            var sortOrder = searchDto.SortOrder == (int)SortOrder.Ascending ? BRARENEX.DAL.Models.Common.SortOrder.Ascending : BRARENEX.DAL.Models.Common.SortOrder.Descending;

            //Step-5: Get the Results from DB
            var results = _publicFolderTransaction.SearchPublicFolders(
                    searchDto.PageNumber.Value,
                    searchDto.PageSize,
                    whereClause,
                    orderByClause,
                    sortOrder);

            //Step-6: compose the result set and transfer the results from DAL to DTO
            resDto.TotalCount = results.TotalCount;
            // A fresh list is filled in the order the search returned, so the sort and paging
            // applied by SearchPublicFolders carry through to the response unchanged.
            resDto.Results = new List<ExchangePublicFolderSearchResultDto>();
            // Converting the items to dynamic makes the ToDto call below bind at runtime to each
            // item's actual type, which must be an ExchangePublicFolder entity for the mapping to
            // succeed.
            var publicFolders = results.Results.ToList<dynamic>();
            foreach (var pF in publicFolders)
            {
                // Each entity is copied into a search result DTO, so only the DTO's fields reach
                // the client.
                ExchangePublicFolderSearchResultDto pF1 = BRARENEX.Common.Helpers.BeanHelper.ToDto<ExchangePublicFolder, ExchangePublicFolderSearchResultDto>(pF);
                resDto.Results.Add(pF1);
            }

            // An empty result is not an error: IsError stays false and the status stays 200, and
            // only the message changes so the client can tell there was no data.
            if (resDto.TotalCount == 0)
            {
                resDto.StatusMessage = Constants.Http.Success.NoRecordsFetchedNoDataSuccess;
            }

            //Step-7: Compose response and send back to end user
            return Request.CreateResponse(HttpStatusCode.OK, resDto);
        }

        /// <summary>
        /// Add a new PublicFolders for a particular exchange server and mail domain combination.
        /// </summary>
        /// <param name="input"></param>
        /// <returns>HTTPResponseMessage with appropriate HTTP Status Code. The reponse body has newly added PublicFolders details</returns>
        [Audit("ExchangePublicFolder", "AddExchangePublicFolder", "", "input.PFName")]
        [HttpPost]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage AddExchangePublicFolder(ExchangePublicFolderDto input)
        {
            // A ConditionalApiUserId of 0 removes the ownership condition, so any organization
            // with the given id matches; otherwise the caller must be its owner.
            var organization = _organizationTransaction.TrackedQueryable.FirstOrDefault(qry => (ConditionalApiUserId == 0 || qry.OwnerId == ConditionalApiUserId) && qry.OrganizationId == input.OrganizationId);
            // An unknown organization, or one the caller does not own, ends the request with a
            // bodiless 400 before any folder is created.
            if (organization == null)
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            var organizationPreferences = organization.OrganizationPreferences;
            // Each of the three percentages falls back to its own AppConstants default on its own,
            // so a preferences row with only a warning percentage set still uses the defaults for
            // the send and send/receive limits.
            int quotaWarningPercent = organizationPreferences != null && organizationPreferences.ExchPublicFolderQuotaWarning != null ? organizationPreferences.ExchPublicFolderQuotaWarning.Value : AppConstants.defaultQuotaWarningPercentage,
                quotaSendPercent = organizationPreferences != null && organizationPreferences.ExchPublicFolderQuotaSend != null ? organizationPreferences.ExchPublicFolderQuotaSend.Value : AppConstants.defaultQuotaSendPercentage,
                quotaSendAndReceivePercent = organizationPreferences != null && organizationPreferences.ExchPublicFolderQuotaSendreceive != null ? organizationPreferences.ExchPublicFolderQuotaSendreceive.Value : AppConstants.defaultQuotaSendReceivePercentage;
            //Add UserId from token
            input.UserId = ConditionalApiUserId;
            // The three limits share the organization's StorageLimit and differ only in the
            // percentage passed. For example, preferences of 80, 90 and 100 give three values
            // derived from the same limit at those three percentages.
            input.QuotaWarningThreshold = UnitConversionHelper.ToMegaBytes(organization.StorageLimit, Convert.ToInt32(quotaWarningPercent));
            input.QuotaSendingProhibited = UnitConversionHelper.ToMegaBytes(organization.StorageLimit, Convert.ToInt32(quotaSendPercent));
            input.QuotaReceivingProhibited = UnitConversionHelper.ToMegaBytes(organization.StorageLimit, Convert.ToInt32(quotaSendAndReceivePercent));
            // The DTO now carries the caller's id and the computed quotas, so the transaction
            // receives the complete folder definition in one call.
            var results = _publicFolderTransaction.AddExchangePublicFolder(input);

            // Synchronization and the permission grant run only when the transaction reports
            // success. A null result skips them and also falls through to the 400 below.
            if (results != null && results.IsSuccess)
            {
                // GetDetails pulls the folder name, server name and GUID out of the add result;
                // SynchronizeAD needs all three to locate the new object.
                GetDetails(results, out string publicFolderName, out string serverName, out Guid guidIdentity);
                // Synchronization comes before the permission grant, so the directory side of the
                // folder is refreshed before a permission is attached to it.
                SynchronizeAD(publicFolderName, serverName, guidIdentity, AppConstants.ActiveDirectory.ExchangePublicFolder.ObjectGuid);
                // The grant ties the new folder's database id and AD object id to the fixed
                // PunlicFolderSMOId account. The object type string is "ExchangePublicFolder",
                // because nameof returns the alias name.
                AssignPermission(new ExchangeFullPermissionDto { ExchangeServerId = input.ExchangeServerId, PrimaryEntityADObjectId = results.ADObjectId, PrimaryEntityId = results.PublicFolderId, UserId = input.UserId, PermittedADUserId = AppConstants.ActiveDirectory.ExchangePublicFolder.PunlicFolderSMOId }, nameof(ExchangePublicFolder));
                return Request.CreateResponse(HttpStatusCode.Created, new ResultsDto { Results = results, CrudOperationType = (int)CrudOperation.Added });
            }
            // a folder the transaction or the Exchange server refused, with its reason
            return Request.CreateResponse(HttpStatusCode.BadRequest, results);
        }

        /// <summary>
        /// Get PublicFolder details based on PublicFolder Id
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns> 
        [HttpGet]
        [Route("{publicFolderId:int:min(1)}", Name = "GetExchangePublicFolderDetails")]
        public HttpResponseMessage GetExchangePublicFolderDetails(int publicFolderId)
        {
            // The response is built up step by step: results first, then the operation type, and
            // the error flag last, set from the emptiness check.
            var resDto = new ResultsDto();
            var result = _publicFolderTransaction.GetExchangePublicFolderDetails(publicFolderId);

            resDto.Results = result;
            resDto.CrudOperationType = (int)CrudOperation.Listed;

            // The assignment inside the condition both stores the IsValueZero outcome in IsError
            // and picks the branch, so an empty detail object yields IsError true and 204, and a
            // populated one yields IsError false and 200.
            if (resDto.IsError = result.IsValueZero())
            {
                resDto.StatusMessage = Constants.Http.Success.RecordsFetchedNoDataSuccess;
                return Request.CreateResponse(HttpStatusCode.NoContent, resDto);
            }

            return Request.CreateResponse(HttpStatusCode.OK, resDto);
        }

        /// <summary>
        /// Delete the existing PublicFolder.
        /// </summary>
        /// <param name="publicFolderId">Id of the PublicFolder that needs to be deleted</param>
        /// <returns>HTTPResponseMessage with appropriate HTTP Status Code.</returns>
        [Audit("ExchangePublicFolder", "DeleteExchangePublicFolder", "publicFolderId", "")]
        [Route("{publicFolderId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangePublicFolder(int publicFolderId)
        {
            // The operation record is created before any work is done, marked Queued, with an
            // empty response and the serialized incoming request. That way the attempt is recorded
            // even if a later step fails.
            var queuedOperation = new QueuedOperation
            {
                ManagementObjectId = publicFolderId,
                ManagementObjectType = nameof(ExchangePublicFolder),
                Status = (int)QueuedOperationStatus.Queued,
                Request = HttpContext.Current.Request.ToRequestString(),
                Response = "",
                LoggedInUserId = ConditionalApiUserId
            };

            //Step-2: Log the Queued Operation in Database
            queuedOperation = _queuedOperationTransaction.Log(queuedOperation);

            //Delete publicFolder
            var res = _publicFolderTransaction.DeletePublicFolder(DeleteDtoOf(publicFolderId));

            //Step-3: Dispatch the Request for Execution
            var apiRes = ResultOf(res);

            //Handle results based on response (this code is just for logging)
            var apiLog = new System.Text.StringBuilder();

            // The id is declared outside both branches because each branch assigns it from its own
            // Enqueue call and writes it into the log.
            long queuedOperationId;
            // On failure the record is closed as Error with the transaction's message. The log is
            // still empty at this point, so the stored Response is an empty string.
            if (apiRes.IsError)
            {
                queuedOperation.Status = (int)QueuedOperationStatus.Error;
                queuedOperation.Reason = apiRes.StatusMessage;
                queuedOperation.Response = apiLog.ToString();

                //Update Queued Operation
                queuedOperationId = _queuedOperationTransaction.Enqueue(queuedOperation);
                apiLog.AppendLine("Queued Operation updated with Id = " + queuedOperationId);
                Logger.LogDebugMessage(apiLog.ToString());

                // The error branch answers with 500 and a plain string body (generic text plus the
                // transaction message) instead of a ResultsDto.
                return Request.CreateResponse(HttpStatusCode.InternalServerError, Constants.Http.Errors.SomeErrorOccured + " : " + apiRes.StatusMessage);
            }
            else
            {
                // After a successful deletion the record becomes Pending; it moves to Success only
                // if the operations endpoint answers within the timeout below.
                queuedOperation.Status = (int)QueuedOperationStatus.Pending;
                queuedOperation.Reason = "Operation details (WIP). Please reload the page".ToHtml();

                // The follow-up request goes to the application's own operations route for public
                // folder deletes, built from AppRootHttp.
                string requestPath = "/api/v1/operations/ExchangePublicFolder/DELETE";
                var wr = AppConstants.AppRootHttp + requestPath;
                // WebRequest.Create on an HTTP address gives an HttpWebRequest, and with no method
                // set it sends a GET.
                var authorization = WebRequest.Create(wr) as HttpWebRequest;

                // The request starts asynchronously and is then waited on with a bound, so a slow
                // endpoint cannot hold the action longer than ApiRequestTimeout. If the timeout
                // passes, the status stays Pending and no response text is logged.
                var respWait = authorization.GetResponseAsync();
                // Task.Wait returns false on timeout. If the request itself faults, Wait throws an
                // AggregateException, which is not caught here.
                if (respWait.Wait(AppConstants.ApiRequestTimeout))
                {
                    //get API response
                    using (var oRes = ((Task<WebResponse>)respWait).Result)
                    {
                        // Reaching this point means the endpoint answered in time, so the record
                        // is marked Success. Its reason text is the same as in the Pending case.
                        queuedOperation.Status = (int)QueuedOperationStatus.Success;
                        queuedOperation.Reason = "Operation details (WIP). Please reload the page".ToHtml();

                        //get API response value
                        var sr = new System.IO.StreamReader(oRes.GetResponseStream());
                        // The endpoint's response body is HTML-encoded through ToHtml and added to
                        // the log, which then becomes the stored Response of the operation record.
                        apiLog.AppendLine(sr.ReadToEnd().ToHtml());
                    }
                }

                //enqueue the operation for tracking
                queuedOperation.Response = apiLog.ToString();

                // Enqueue stores the final status, reason and response, and returns the id that is
                // reported to the client and written to the debug log.
                queuedOperationId = _queuedOperationTransaction.Enqueue(queuedOperation);

                apiLog.AppendLine("Queued Operation updated with Id = " + queuedOperationId);

                Logger.LogDebugMessage(apiLog.ToString());

                // The client receives the folder id, the module name, the final status (Pending or
                // Success) and the queued operation id, which lets it follow the operation later.
                return Request.CreateResponse(HttpStatusCode.OK, new ResultsDto
                {
                    Results = new
                    {
                        ManagementOperation = new
                        {
                            Id = queuedOperation.ManagementObjectId,
                            ManagementObjectType = Constants.ManagementModuleNames.ExchangePublicFolder,
                            Status = queuedOperation.Status,
                            QueuedOperationId = queuedOperationId
                        }
                    },
                    CrudOperationType = (int)CrudOperation.Deleted
                });

            }
        }

        /// <summary>
        /// Update Exchange PublicFolder General Properties
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("ExchangePublicFolder", "UpdateExchangePublicFolderGeneralProperties", "publicFolderId", "")]
        [Route("{publicFolderId:int:min(1)}/general-properties")]
        [HttpPut]
        [ValidateModel]
        public HttpResponseMessage UpdateExchangePublicFolderGeneralProperties(int publicFolderId, ExchangePublicFolderGeneralPropertiesDto input)
        {
            // The response always has status 200 with the transaction's result as the body,
            // whatever that result says.
            var result = new ResultsDto();
            // ToEntity joins the body with the route id, so the folder to update comes from the
            // URL and not from the body.
            var res = _publicFolderTransaction.UpdatePublicFolderSettings(input.ToEntity<ExchangePublicFolderGeneralPropertiesDto>(publicFolderId));
            result.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }
        /// <summary>
        /// Get Exchange PublicFolder General Properties
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/general-properties", Name = "GetExchangePublicFolderGeneralProperties")]
        [HttpGet]
        public HttpResponseMessage GetExchangePublicFolderGeneralProperties(int publicFolderId)
        {
            var results = new ResultsDto();
            // A null settings object leads to a bodiless 204; anything else is wrapped in a
            // ResultsDto with 200.
            var result = _publicFolderTransaction.GetPublicFolderSettings(publicFolderId);
            if (result == null)
            {
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }
            results.Results = result;
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }
        /// <summary>
        /// Update Exchange PublicFolder Advanced Properties
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("ExchangePublicFolder", "UpdateExchangePublicFolderAdvancedProperties", "publicFolderId", "")]
        [Route("{publicFolderId:int:min(1)}/advanced-properties")]
        [HttpPut]
        [ValidateModel]
        public HttpResponseMessage UpdateExchangePublicFolderAdvancedProperties(int publicFolderId, ExchangePublicFolderAdvancedPropertiesDto input)
        {
            var result = new ResultsDto();
            // As with the general properties, the route id is merged into the entity and the
            // result is returned with 200 whatever its content.
            var res = _publicFolderTransaction.UpdatePublicFolderMailSettings(input.ToEntity<ExchangePublicFolderAdvancedPropertiesDto>(publicFolderId));

            result.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }
        /// <summary>
        /// Get Exchange PublicFolder Advanced Properties
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{publicFolderId:int:min(1)}/advanced-properties", Name = "GetExchangePublicFolderAdvancedProperties")]
        public HttpResponseMessage GetExchangePublicFolderAdvancedProperties(int publicFolderId)
        {
            var results = new ResultsDto();
            // A null result returns 204 before the SendAs lookup, so that second query runs only
            // for a folder that has mail settings.
            var result = _publicFolderTransaction.GetPublicFolderMailSettings(publicFolderId);
            if (result == null)
            {
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }
            results.Results = result;
            // SendAsAllowed is replaced with the SMTP addresses of users and group members that
            // hold the "SendAs" right on the folder, whatever the settings query put in that
            // field.
            results.Results.SendAsAllowed = _publicFolderTransaction.GetUserAndGroupMembershipSmtps(publicFolderId, "SendAs");
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }
        /// <summary>
        /// Get Exchange PublicFolder Permissions
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/permissions", Name = "GetExchangePublicFolderPermissions")]
        [HttpGet]
        public HttpResponseMessage GetExchangePublicFolderPermissions(int publicFolderId)
        {
            var results = new ResultsDto();
            // Null client permissions give 204; otherwise the permission data comes back in a
            // ResultsDto with 200.
            var res = _publicFolderTransaction.GetPublicFolderClientPermission(publicFolderId);
            if (res == null)
            {
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }
            results.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }
        /// <summary>
        /// Update Exchange PublicFolder Permissions
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Audit("ExchangePublicFolder", "UpdateExchangePublicFolderPermissions", "publicFolderId", "")]
        [Route("{publicFolderId:int:min(1)}/permissions")]
        [HttpPut]
        [ValidateModel]
        public HttpResponseMessage UpdateExchangePublicFolderPermissions(int publicFolderId, UpdatePFClientPermission input)
        {
            var results = new ResultsDto();
            // The route id is merged into the permission update, so the body cannot target a
            // different folder.
            var res = _publicFolderTransaction.UpdatePublicFolderClientPermission(input.ToEntity<UpdatePFClientPermission>(publicFolderId));
            results.Results = res;

            // Success returns the result wrapped in a ResultsDto. Failure returns 400 with the raw
            // result object, not wrapped.
            return res.IsSuccess ? Request.CreateResponse(HttpStatusCode.OK, results) : Request.CreateResponse(HttpStatusCode.BadRequest, res);
        }

        /// <summary>
        /// Assign the accepted senders to the public folder
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/accepted-senders")]
        [Audit("ExchangePublicFolder", "AddPublicFolderAcceptedSenders", "publicFolderId", "")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddPublicFolderAcceptedSenders(int publicFolderId, ExchangeRecipientListDto input)
        {
            // Only the success flag is used: 200 with no body when the senders were added, and 412
            // Precondition Failed otherwise.
            return _publicFolderTransaction.AddPublicFolderAcceptedSenders(input.ToEntity<ExchangeRecipientListDto>(publicFolderId)).IsSuccess ? Request.CreateResponse(HttpStatusCode.OK) : Request.CreateResponse(HttpStatusCode.PreconditionFailed);
        }

        /// <summary>
        /// PublicFolder accepted senders
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/accepted-senders")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderAcceptedSenders(int publicFolderId)
        {
            var results = new ResultsDto();
            // The accepted senders are returned with 200 even when the result is null or empty;
            // this getter does not map emptiness to 204.
            var res = _publicFolderTransaction.GetPublicFolderAcceptedSenders(publicFolderId);
            results.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }

        /// <summary>
        /// Remove PublicFolder accepted senders
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/accepted-senders")]
        [Audit("ExchangePublicFolder", "RemovePublicFolderAcceptedSenders", "publicFolderId", "")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemovePublicFolderAcceptedSenders(int publicFolderId, [FromBody]ExchangeRecipientListDto input)
        {
            // Removal mirrors the add action: the body comes from the request body even on DELETE,
            // and success maps to 200 while failure maps to 412, both without a body.
            return _publicFolderTransaction.RemovePublicFolderAcceptedSenders(input.ToEntity<ExchangeRecipientListDto>(publicFolderId)).IsSuccess ? Request.CreateResponse(HttpStatusCode.OK) : Request.CreateResponse(HttpStatusCode.PreconditionFailed);
        }

        /// <summary>
        /// Assign rejected senders to the public folder
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/rejected-senders")]
        [Audit("ExchangePublicFolder", "AddPublicFolderRejectedSenders", "publicFolderId", "")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddPublicFolderRejectedSenders(int publicFolderId, ExchangeRecipientListDto input)
        {
            // Rejected senders use the same pattern as accepted senders: 200 on success, 412 on
            // failure, no response body.
            return _publicFolderTransaction.AddPublicFolderRejectedSenders(input.ToEntity<ExchangeRecipientListDto>(publicFolderId)).IsSuccess ? Request.CreateResponse(HttpStatusCode.OK) : Request.CreateResponse(HttpStatusCode.PreconditionFailed);
        }

        /// <summary>
        /// PublicFolder rejected senders
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderRejectedSenders(int publicFolderId)
        {
            var results = new ResultsDto();
            // As with accepted senders, whatever the transaction returns, including nothing, is
            // sent back with 200.
            var res = _publicFolderTransaction.GetPublicFolderRejectedSenders(publicFolderId);
            results.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }

        /// <summary>
        /// Remove PublicFolder rejected senders
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/rejected-senders")]
        [Audit("ExchangePublicFolder", "RemovePublicFolderRejectedSenders", "publicFolderId", "")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemovePublicFolderRejectedSenders(int publicFolderId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The list of senders to remove is bound from the DELETE request body and merged with
            // the route id before the transaction call.
            return _publicFolderTransaction.RemovePublicFolderRejectedSenders(mbxDet.ToEntity<ExchangeRecipientListDto>(publicFolderId)).IsSuccess ? Request.CreateResponse(HttpStatusCode.OK) : Request.CreateResponse(HttpStatusCode.PreconditionFailed);
        }

        /// <summary>
        /// Get all the email addresses configured for the PublicFolder
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/email-addresses")]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderEmailAddresses(int publicFolderId)
        {
            var results = new ResultsDto();
            // The configured addresses are returned as they come from the transaction, with 200 in
            // every case.
            var res = _publicFolderTransaction.GetPublicFolderEmailAddresses(publicFolderId);
            results.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }


        /// <summary>
        /// Add new PublicFolder email addresses
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("ExchangePublicFolder", "AddPublicFolderEmailAddresses", "publicFolderId", "")]
        [Route("{publicFolderId:int:min(1)}/email-addresses")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage AddPublicFolderEmailAddresses(int publicFolderId, AddRecipientEmailAddressDto input)
        {
            // Success is mapped to the submitted address and failure to null. So the response
            // either echoes the address that was added or signals failure.
            var res = _publicFolderTransaction.AddPublicFolderEmailAddress(input.ToEntity<AddRecipientEmailAddressDto>(publicFolderId)).IsSuccess ? input.EmailAddress : null;
            // IsNullOrEmpty catches both a failed add and an empty submitted address, so the
            // latter also gets 400 even if the transaction reported success.
            if (string.IsNullOrEmpty(res))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }

            var results = new ResultsDto { Results = res, CrudOperationType = (int)CrudOperation.Added };
            return Request.CreateResponse(HttpStatusCode.Created, results);
        }

        /// <summary>
        /// Delete PublicFolder email addresses
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>        
        [Route("{publicFolderId:int:min(1)}/email-addresses")]
        [Audit("ExchangePublicFolder", "DeletePublicFolderEmailAddresses", "publicFolderId", "")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage DeletePublicFolderEmailAddresses(int publicFolderId, [FromUri]DeleteRecipientEmailAddressDto mbxDet)
        {
            // The address to delete is bound from the query string ([FromUri]) rather than the
            // body; the result is 200 on success and 412 otherwise.
            return _publicFolderTransaction.DeletePublicFolderEmailAddress(mbxDet.ToEntity<DeleteRecipientEmailAddressDto>(publicFolderId)).IsSuccess ? Request.CreateResponse(HttpStatusCode.OK) : Request.CreateResponse(HttpStatusCode.PreconditionFailed);
        }

        /// <summary>
        /// Get PublicFolder forwarding address
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/forwarding-address")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderForwardingAddress(int publicFolderId)
        {
            var results = new ResultsDto();
            var result = _publicFolderTransaction.GetPublicFolderForwardingAddresses(publicFolderId);
            // A forwarding result, when present, is returned with 200; only a null result counts
            // as missing.
            if (result != null)
            {
                results.Results = result;
                return Request.CreateResponse(HttpStatusCode.OK, results);
            }

            // A missing forwarding address is reported as 412 with an empty-string result, not as
            // 204.
            results.Results = "";
            return Request.CreateResponse(HttpStatusCode.PreconditionFailed, results);
        }

        /// <summary>
        /// Update forwarding address of the PublicFolder
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/forwarding-address")]
        [ValidateModel]
        [HttpPut]
        [Audit("ExchangePublicFolder", "UpdatePublicFolderForwardingAddress", "publicFolderId", "")]
        public HttpResponseMessage UpdatePublicFolderForwardingAddress(int publicFolderId, ExchangePublicFolderForwardingDto input)
        {
            // The text stays empty until the update outcome is known further down.
            var results = "";
            var forwardingAddrType = input.ForwardingType;
            // Each forwarding type finds the target SMTP address in a different place: internal
            // contact, external contact on the given Exchange server, workflow user, workflow
            // mailbox, or workflow public folder. The internal id in the input is the key in every
            // case.
            if (forwardingAddrType == (int)AppConstants.PublicFolder.ForwardingAddressType.InternalContact)
            {
                // Only the internal contact branch checks for a missing address itself and returns
                // 400 with an explanatory message. The other branches rely on the combined check
                // below.
                var contactSMTPAddress = _publicFolderTransaction.GetContactSMTPAddress(input.ForwardingInternalId);
                if (contactSMTPAddress == null)
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, new ResultsDto { Results = "Entered publicFolder id is not registered with exchange agent. Please register the publicFolder!" });
                }
                input.ForwardingAddress = contactSMTPAddress;
            }
            else if (forwardingAddrType == (int)AppConstants.PublicFolder.ForwardingAddressType.ExternalContact)
            {
                // The external contact lookup also takes the Exchange server id, so the same
                // internal id can resolve differently on different servers.
                input.ForwardingAddress = _publicFolderTransaction.GetContactExternalSMTPAddress(input.ForwardingInternalId, input.ExchangeServerId);
            }
            else if (forwardingAddrType == (int)AppConstants.PublicFolder.ForwardingAddressType.WorkflowUsers)
            {
                // For a workflow user, the user's main email address becomes the forwarding
                // address.
                var UserEmail = _publicFolderTransaction.GetWorkFlowUser(input.ForwardingInternalId);
                input.ForwardingAddress = UserEmail.EmailMain;
            }
            else if (forwardingAddrType == (int)AppConstants.PublicFolder.ForwardingAddressType.WorkflowMailbox)
            {
                input.ForwardingAddress = _publicFolderTransaction.GetMailBoxSmtp(input.ForwardingInternalId);
            }
            else if (forwardingAddrType == (int)AppConstants.PublicFolder.ForwardingAddressType.WorkflowPF)
            {
                // For a workflow public folder, the target folder's primary email address becomes
                // the forwarding address.
                var PUSMTP = _publicFolderTransaction.GetPublicFolderInternalId(input.ForwardingInternalId);
                input.ForwardingAddress = PUSMTP.EmailPrimary;
            }

            // This rejects a missing address and any forwarding type outside the five handled
            // above. For example, type 99 sets no address in any branch and is refused by the
            // second clause even if the body already carried a ForwardingAddress.
            if (input.ForwardingAddress == null || (forwardingAddrType != (int)AppConstants.PublicFolder.ForwardingAddressType.WorkflowUsers && forwardingAddrType != (int)AppConstants.PublicFolder.ForwardingAddressType.WorkflowMailbox && forwardingAddrType != (int)AppConstants.PublicFolder.ForwardingAddressType.WorkflowPF && forwardingAddrType != (int)AppConstants.PublicFolder.ForwardingAddressType.InternalContact && forwardingAddrType != (int)AppConstants.PublicFolder.ForwardingAddressType.ExternalContact))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            // The resolved address is now in the input, so the entity built with the route id
            // carries the final SMTP address to the transaction.
            var IsForwardingAddrApplied = _publicFolderTransaction.UpdatePublicFolderForwardingAddresses(input.ToEntity<ExchangePublicFolderForwardingDto>(publicFolderId)).IsSuccess;
            results = IsForwardingAddrApplied ? "Forwarding address is applied" : "Forwarding failed";
            return Request.CreateResponse(HttpStatusCode.OK, new ResultsDto { Results = results });

        }

        /// <summary>
        /// Enable or Disable PublicFolder
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="pfDet"></param>
        /// <returns></returns>
        [Route("{publicFolderId:int:min(1)}/enable-disable")]
        [Audit("ExchangePublicFolder", "EnableDisablePublicFolder", "publicFolderId", "")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage EnableDisablePublicFolder(int publicFolderId, ExchangePublicFolderEnableDisableDto pfDet)
        {
            var results = new ResultsDto();
            // Only the route id and the body's IsEnabled value, copied into IsMailEnabled, are
            // passed on; no other field of the incoming DTO reaches EnableDisable.
            var res = EnableDisable(new ExchangePublicFolderEnableDisableDto
            {
                PublicFolderId = publicFolderId,
                IsMailEnabled = pfDet.IsEnabled
            });

            results.Results = res;
            return Request.CreateResponse(HttpStatusCode.OK, results);
        }
    }
}
