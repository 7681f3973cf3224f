/*
 * Exposes HTTP endpoints under the sharepoint prefix for adding, listing, reading and deleting the
 * users of a SharePoint site, and for reading or changing their roles, password and general
 * profile. Each action loads the site's server details and decides whether the caller holds the
 * needed SharePointManagement feature right in that server's organization. Only when the right is
 * granted is the work handed to the SharePoint user transaction. Each transaction task is read
 * synchronously through .Result, and the status it yields is mapped to a JSON body with a field
 * key and a message. Every response uses status 200, so clients tell outcomes apart by the
 * isErrorOccured flag and the message.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using System.Net;
using System.Collections.Generic;
using System;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Route templates below are relative to the sharepoint prefix, and the ValidateRights filter
    /// declared here applies to every action in the controller, in addition to the per-action
    /// attributes.
    /// </summary>
    [RoutePrefix("sharepoint")]
    [ValidateRights]
    public class SharePointUserController : BaseController
    {
        /// <summary>
        /// Provides both permission sources the actions use: CheckPermission for an
        /// organization-wide feature right, and GetPermittedProperties for individual assignments
        /// that the actions fall back on.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Performs the user operations themselves. Most actions call it only after the permission
        /// check, but GetSharePointUserDetails and GetSharePointUsers query it first and check
        /// rights afterwards.
        /// </summary>
        private readonly ISharePointUserTransaction _sharePointUserTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        /// <summary>
        /// Resolves a site id to its server details, whose Server.OrganizationId, ServerId and
        /// CreatedById drive every permission decision in this controller.
        /// </summary>
        private readonly ISharePointSiteTransaction _sharePointSiteTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        /// <summary>
        /// Stores the injected transactions for use by the actions. No argument is checked for null
        /// here.
        /// </summary>
        public SharePointUserController(ISharePointUserTransaction sharePointUserTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction organizationTransaction,
            ISharePointSiteTransaction sharePointSiteTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IServersTransaction serversTransaction)
        {
            _sharePointUserTransaction = sharePointUserTransaction;
            _userPermTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _sharePointSiteTransaction = sharePointSiteTransaction;
            _serversTransaction = serversTransaction;
            _serverResourceTransaction = serverResourceTransaction;
        }

        /// <summary>
        /// Adds a user to the site named in the route. The site lookup comes first, and a missing
        /// site ends the call with a 200 "No site found" body. Create rights are then decided, and
        /// only when they are granted is SaveSharePointUser called, with the caller's id as the
        /// acting user. Its status selects one of the bodies below. The Audit attribute receives
        /// input.DisplayName as its last argument.
        /// </summary>
        [Route("sites/{siteId:int:min(1)}/users")]
        [Audit("SharePointUser", "AddSharePointUser", "", "input.DisplayName")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddSharePointUser(int siteId, SharePointUserDto input)
        {
            {
                // Access starts out denied, and only one of the checks below can grant it.
                bool hasPermission = false;

                // Stays null unless the site lookup both returns a wrapper and reports Success, so
                // later code treats a failed lookup the same way as an unknown site.
                SharePointServerComponentsListDto serverDetais = null;
                // Blocks the request thread until the lookup task finishes. The explicit cast
                // requires the returned object to be a Task of SharePointServerComponentsListDto,
                // and any other type throws InvalidCastException. A faulted task surfaces as an
                // AggregateException from .Result.
                var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
                // A non-null wrapper whose ResultCode is anything but Success is ignored, so
                // serverDetais stays null.
                if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
                {
                    serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
                }
                // A null here covers both an id that matches no site and a lookup that did not
                // succeed. Both end in the same response.
                if (serverDetais != null)
                {
                    // Chooses the permission path. The assignment fallback is reachable only when
                    // ServerId is non-null and Convert.ToBoolean turns it into false, which for a
                    // numeric id means zero. Any other value, including null, goes to the single
                    // direct check in the else branch. Example: ServerId 0 takes this branch,
                    // while ServerId 7 or null takes the else branch.
                    if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                    {
                        //check permission
                        hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Create))?.Result ?? false;
                        // A caller without the organization-wide Create right can still qualify
                        // through an individual assignment, which costs a second service call.
                        // Callers who already have the right skip it.
                        if(!hasPermission)
                        {
                            // OrganizationId.GetValueOrDefault passes the type's default when the
                            // server has no organization. If the cast task is null, the
                            // null-conditional and ?? leave permAssignmentList null, and access
                            // stays denied.
                            var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                            if (permAssignmentList != null)
                            {
                                // Keeps only Create assignments whose owner is either the user
                                // recorded as the site's creator or the caller. Example: with
                                // assignments {View, owner 9} and {Create, owner 9}, and
                                // CreatedById 9, the second entry matches. With CreatedById 3 and
                                // caller 4, neither entry matches.
                                var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.Create && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                                // A single matching assignment is enough to grant access. The
                                // count is not used for anything else.
                                hasPermission = permList?.Count > 0;
                            }
                        }
                    }
                    else
                    {
                        //check permission
                        hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(),
                            UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Create))?.Result ?? false;
                    }
                }
                else
                {
                    // An unresolved site is answered with status 200 and the sitedetails field
                    // key, without passing isErrorOccured. No user operation is attempted.
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "sitedetails",
                        Message = "No site found for given id"
                    }),
                                          HttpStatusCode.OK, isJsonResponse: true);
                }
                // Reached only when the site was found. hasPermission now holds the outcome of
                // whichever path ran above.
                if (!hasPermission)
                {
                    // A denied caller gets an error-flagged body under the addsharepointuser key,
                    // and SaveSharePointUser is never called.
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser",
                        Message = "User doesn't have permission to add SharePoint User.",
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                }
                else
                {
                    // The user is saved only after rights are granted. The call blocks on the
                    // task, and its int result is read as a TransactionStatus value.
                    var result = ((Task<int>)_sharePointUserTransaction.SaveSharePointUser(input, siteId,
                        UserInfo.ConditionalApiUserId))
                        .Result;
                    // Casting an int that matches no named TransactionStatus member still
                    // succeeds, and that value then falls into the default case of the switch.
                    var status = (TransactionStatus)result;

                    // Every named case returns immediately. Only statuses without a case continue
                    // past the switch to the generic failure at the end.
                    switch (status)
                    {
                        // Success is the only outcome of the save that is not error-flagged.
                        case TransactionStatus.Success:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser",
                                Message = ApiResponseMessages.SharePointUser.SuccessAdd
                            }), HttpStatusCode.OK, isJsonResponse: true);

                        // A Failed save is reported with the resource text stored under the
                        // InvalidServerRole name, read for the current thread's culture. The body
                        // flags both the user and the site fields.
                        case TransactionStatus.Failed:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser,sharepointsite",
                                Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.InvalidServerRole.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                        }),
                            HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        // UnknownError uses the fixed UnknownFailed message, the same text as the
                        // fallback after the switch.
                        case TransactionStatus.UnknownError:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser",
                                Message = ApiResponseMessages.SharePointUser.UnknownFailed
                            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        // NotFound, like MaxLimit below, reads its text from the resource whose
                        // name equals the status name, in the current culture.
                        case TransactionStatus.NotFound:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser,sharepointsite",
                                Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.NotFound.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                        }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        // A duplicate user gets the fixed Duplicate message rather than a resource
                        // lookup.
                        case TransactionStatus.DataDuplication:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser",
                                Message = ApiResponseMessages.SharePointUser.Duplicate
                            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        // MaxLimit flags both the user and the site fields.
                        case TransactionStatus.MaxLimit:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser,sharepointsite",
                                Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.MaxLimit.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                        }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        // Both admin-login statuses point the client at the username/password
                        // field pair. The missing case and the wrong case each select their own
                        // fixed message.
                        case TransactionStatus.AdminUserLoginMissingOnSite:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser.username/password",
                                Message =  ApiResponseMessages.SharePoint.AdminUserLogin
                            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        case TransactionStatus.AdminUserLoginWrongOnSite:
                            return CreateResponse(JsonConvert.SerializeObject(new
                            {
                                Fields = "addsharepointuser.username/password",
                                Message = ApiResponseMessages.SharePoint.AdminUserLoginNotPresent
                            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                        // Any status without a case here, including unnamed int values, leaves the
                        // switch and reaches the fallback below.
                        default:
                            break;
                    }
                }
                // The shared fallback for unmapped statuses reports the same UnknownFailed text as
                // the UnknownError case.
                return CreateResponse(JsonConvert.SerializeObject(new { Fields = "addsharepointuser", Message = ApiResponseMessages.SharePointUser.UnknownFailed }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }
        }


        /// <summary>
        /// Returns one user's details. The user is fetched first, and the site and permission
        /// checks run only when that fetch reports Success with a non-null result. A failed fetch
        /// returns UnknownFailed, and a null result returns the no-result message, both before any
        /// rights are checked. The siteId default of 0 never applies through this route, whose
        /// constraint requires at least 1.
        /// </summary>
        [HttpGet]
        [Route("sites/{siteId:int:min(1)}/users/{sharePointUserId:int:min(1)}", Name = "GetSharePointUserDetails")]
        public HttpResponseMessage GetSharePointUserDetails(int sharePointUserId, int siteId = 0)
        {
            // The task is typed dynamic, so ResultCode and Result are bound at run time. A
            // returned object that lacks them throws a runtime binder exception when they are
            // read.
            var result = ((Task<dynamic>)_sharePointUserTransaction.GetSharePointUserDetailsTransaction(sharePointUserId, siteId)).Result;


            // ResultCode is cast to TransactionStatus before the comparison, so a numeric code
            // matches the enum member with the same value.
            if (((TransactionStatus)result.ResultCode).Equals(TransactionStatus.Success))
            {
                // A successful fetch may still carry no record, and that case is handled in the
                // else branch without checking rights.
                if (result.Result != null)
                {
                    bool hasPermission = false;

                    // Uses the same lookup pattern as AddSharePointUser: only a successful wrapper
                    // yields server details, and anything else leaves this null.
                    SharePointServerComponentsListDto serverDetais = null;
                    var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
                    if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
                    {
                        serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
                    }
                    if (serverDetais != null)
                    {
                        // In this branch the direct check asks for Create, while the assignment
                        // fallback below filters for View. The else branch asks for View directly.
                        // Example: a caller without the Create right but with a View assignment
                        // owned by the site creator is granted access here.
                        if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                        {
                            //check permission
                            hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Create))?.Result ?? false;
                            if(!hasPermission)
                            {
                                var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                                if (permAssignmentList != null)
                                {
                                    // Matches View assignments owned by the site creator or by the
                                    // caller.
                                    var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.View && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                                    hasPermission = permList?.Count > 0;
                                }
                            }
                        }
                        else
                        {
                            //check permission
                            hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(),
                                UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                        }
                    }
                    else
                    {
                        // The user fetch has already run when a missing site is reported, but its
                        // data is not returned.
                        return CreateResponse(JsonConvert.SerializeObject(new
                        {
                            Fields = "sitedetails",
                            Message = "No site found for given id"
                        }),
                                              HttpStatusCode.OK, isJsonResponse: true);
                    }
                    if (!hasPermission)
                    {
                        // A denied caller receives only this message under the
                        // getsharepointuserdetails key, and none of the fetched details.
                        return CreateResponse(JsonConvert.SerializeObject(new
                        {
                            Fields = "getsharepointuserdetails",
                            Message = "User doesn't have permission to view SharePoint User details",
                        }),
                                              HttpStatusCode.OK, isJsonResponse: true);
                    }


                    // The fetched details are serialized under Result, together with the
                    // SuccessGet message.
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Result = result.Result,
                        Message = ApiResponseMessages.SharePointUser.SuccessGet
                    }), HttpStatusCode.OK, isJsonResponse: true);
                }
                else
                {
                    // An empty fetch is not treated as an error: isErrorOccured is passed
                    // explicitly as false.
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "getsharepointuserdetails",
                        Message = ApiResponseMessages.SharePointUser.SuccessGetNoresult
                    }), HttpStatusCode.OK, isErrorOccured: false, isJsonResponse: true);
                }
            }
            else
            {
                // Any non-Success code from the user fetch ends here, before the site is looked
                // up.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointuserdetails",
                    Message = ApiResponseMessages.SharePointUser.UnknownFailed
                }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }
        }

        /// <summary>
        /// Lists the users of a site, filtered by a searchDto bound from the query string and
        /// checked by ValidateModel. As in the details action, it queries first and checks rights
        /// afterwards. The dynamic result wraps the status and list in TResult and also carries
        /// DisplayCriteria and TotalRecords, which are returned to the client.
        /// </summary>
        [HttpGet]
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/users")]
        public HttpResponseMessage GetSharePointUsers(int siteId, [FromUri] SharePointUserSearchDto searchDto)
        {
            // searchDto is passed unchanged to the transaction, along with the route's siteId.
            var result = ((Task<dynamic>)_sharePointUserTransaction.GetSharePointUsersList(siteId, searchDto)).Result;


            // Here the status sits one level deeper, in result.TResult, and not directly on result
            // as in the details action.
            if (((TransactionStatus)result.TResult.ResultCode).Equals(TransactionStatus.Success))
            {
                // A null list on Success skips the permission check and returns the non-error
                // no-result message.
                if (result.TResult.Result != null)
                {
                    bool hasPermission = false;

                    // From here on, the site lookup and the permission decision follow the same
                    // steps as in GetSharePointUserDetails.
                    SharePointServerComponentsListDto serverDetais = null;
                    var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
                    if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
                    {
                        serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
                    }
                    if (serverDetais != null)
                    {
                        // The split is the same as in the details action: Create for the direct
                        // check in this branch, and View for the assignment filter and the else
                        // branch.
                        if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                        {
                            //check permission
                            hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Create))?.Result ?? false;
                            if(!hasPermission)
                            {
                                var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                                if (permAssignmentList != null)
                                {
                                    // View assignments owned by the site creator or the caller
                                    // grant the listing.
                                    var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.View && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                                    hasPermission = permList?.Count > 0;
                                }
                            }
                        }
                        else
                        {
                            //check permission
                            hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(),
                                UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                        }
                    }
                    else
                    {
                        // A missing site is reported only after the list has already been fetched.
                        return CreateResponse(JsonConvert.SerializeObject(new
                        {
                            Fields = "sitedetails",
                            Message = "No site found for given id"
                        }),
                                              HttpStatusCode.OK, isJsonResponse: true);
                    }
                    if (!hasPermission)
                    {
                        // Unlike the details denial, this denial sets isErrorOccured.
                        return CreateResponse(JsonConvert.SerializeObject(new
                        {
                            Fields = "getsharepointusers",
                            Message = "You don't have permission to view SharePoint Users",
                        }),
                                              HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                    }

                    // TotalCount is taken from TotalRecords on the wrapper, not counted from
                    // Result, and DisplayCriteria is echoed back as the transaction returned it.
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Result = result.TResult.Result,
                        DisplayCriteria = result.DisplayCriteria,
                        TotalCount = result.TotalRecords
                    }), HttpStatusCode.OK, isJsonResponse: true);
                }
                else
                {
                    // A null list is reported as a non-error no-result message under the
                    // getsharepointusers key.
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "getsharepointusers",
                        Message = ApiResponseMessages.SharePointUser.SuccessGetNoresult
                    }), HttpStatusCode.OK, isErrorOccured: false, isJsonResponse: true);
                }
            }
            else
            {
                // Any non-Success code from the list query ends here, before the site is looked
                // up.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointusers",
                    Message = ApiResponseMessages.SharePointUser.UnknownFailed
                }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }
        }

        /// <summary>
        /// Removes a user from a site. The required right depends on the branch. When ServerId
        /// converts to false, the caller needs the Owner feature type, either directly or through
        /// an Owner assignment of the site creator or the caller. Otherwise the direct check asks
        /// for the Delete feature type, with no assignment fallback. RemoveSharePointUser runs only
        /// after access is granted.
        /// </summary>
        [HttpDelete]
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}", Name = "DeleteSharePointSiteUser")]
        public HttpResponseMessage DeleteSharePointSiteUser(int siteId, int userId)
        {
            // Access starts out denied, as in the other actions.
            bool hasPermission = false;

            SharePointServerComponentsListDto serverDetais = null;
            // The site lookup comes first here. No user data is touched before rights are settled.
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // For ServerId 0 the check below asks for Owner. For ServerId 5 or null, the else
                // branch asks for Delete instead.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Owner))?.Result ?? false;
                    // The fallback runs only when the direct Owner check fails.
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // Only Owner assignments count here, not Delete assignments. Example:
                            // a caller whose only assignment is {Delete, owned by the caller}
                            // stays denied in this branch.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.Owner && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Delete))?.Result ?? false;
                }
            }
            else
            {
                // An unresolved site ends the call before any permission or delete call.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            if (!hasPermission)
            {
                // The denial is error-flagged under the deletesharepointuser key.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "deletesharepointuser",
                    Message = "User doesn't have permission to delete SharePoint User",
                }),
                HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }

            // The transaction takes userId before siteId, the reverse of their order in the route.
            var result = ((Task<int>)_sharePointUserTransaction.RemoveSharePointUser(userId, siteId))
                .Result;

            // Each named case returns immediately, and unnamed values fall to the fallback after
            // the switch.
            switch ((TransactionStatus)result)
            {
                case TransactionStatus.Success:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "deletesharepointuser",
                        Message = ApiResponseMessages.SharePointUser.SuccessDelete
                    }), HttpStatusCode.OK, isJsonResponse: true);
                // Deleting a user that is not found is reported as a non-error, with the
                // SuccessDeleteNoresult message.
                case TransactionStatus.NotFound:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "deletesharepointuser",
                        Message = ApiResponseMessages.SharePointUser.SuccessDeleteNoresult
                    }), HttpStatusCode.OK, isJsonResponse: true);
                // Failed returns the enum name itself as the message, under the sharepointuser
                // field key, with no resource lookup.
                case TransactionStatus.Failed:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "sharepointuser",
                        Message = TransactionStatus.Failed.ToString()
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // UnknownError and the fallback below share the UnknownFailed text.
                case TransactionStatus.UnknownError:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "deletesharepointuser",
                        Message = ApiResponseMessages.SharePointUser.UnknownFailed
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                default:
                    break;
            }

            // Reached for any status without a case in the switch.
            return CreateResponse(JsonConvert.SerializeObject(new
            {
                Fields = "deletesharepointuser",
                Message = ApiResponseMessages.SharePointUser.UnknownFailed
            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
        }

        /// <summary>
        /// Returns one user's roles on a site after a View check. Both branches ask for View, and
        /// the assignment fallback also filters for View. The roles list comes back as is, with no
        /// status to switch on. A null list serializes as a null Result in an ordinary body without
        /// the error flag.
        /// </summary>
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/roles", Name = "GetSharePointUserRoles")]
        [HttpGet]
        public HttpResponseMessage GetSharePointUserRoles(int siteId, int userId)
        {
            // Access starts out denied, as in the other actions.
            bool hasPermission = false;
            SharePointServerComponentsListDto serverDetais = null;
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // Unlike the details and list actions, both paths here ask for the same View
                // feature type.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // View assignments owned by the site creator or the caller grant
                            // access to the roles.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.View && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                }
            }
            else
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            // The roles are fetched only after this check, so a denied caller triggers no role
            // query.
            if (!hasPermission)
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointuserroles",
                    Message = "You don't have permission to view SharePoint User roles",
                }),
                                      HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }

            // The call blocks on the task and yields the list directly, without a status wrapper.
            IList<SharePointRoleDto> result = ((Task<IList<SharePointRoleDto>>)_sharePointUserTransaction.GetSharePointUserRoles(siteId, userId)).Result;


            // Whatever list came back is returned under Result. There is no empty-result message
            // as in the other reads.
            return CreateResponse(JsonConvert.SerializeObject(new
            {
                Result = result
            }), HttpStatusCode.OK, isJsonResponse: true);
        }

        /// <summary>
        /// Applies the posted role list to a user after a Modify check, which both branches and the
        /// assignment fallback use. roleList.SharePointRoles goes to UpdateSharePointUserRoles. The
        /// returned status maps much as in AddSharePointUser, except that DataDuplication uses
        /// DuplicateDisplayName and there is no MaxLimit case.
        /// </summary>
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/roles", Name = "UpdateSharePointUserRoles")]
        [HttpPost]
        public HttpResponseMessage UpdateSharePointUserRoles(int siteId, int userId, SharePointRoleListDto roleList)
        {
            // Access starts out denied, as in the other actions.
            bool hasPermission = false;

            SharePointServerComponentsListDto serverDetais = null;
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // Both paths ask for Modify.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Modify))?.Result ?? false;
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // Modify assignments owned by the site creator or the caller grant the
                            // update.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.Modify && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Modify))?.Result ?? false;
                }
            }
            else
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            if (!hasPermission)
            {
                // This denial under updatesharepointuserroles does not pass isErrorOccured.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "updatesharepointuserroles",
                    Message = "User doesn't have permission to Update SharePoint User roles",
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }

            // The call blocks on the task. siteId precedes userId here, unlike in the delete and
            // password calls.
            var result = ((Task<int>)_sharePointUserTransaction.UpdateSharePointUserRoles(siteId, userId,
                roleList.SharePointRoles))
                .Result;
            var status = (TransactionStatus)result;

            switch (status)
            {
                case TransactionStatus.Success:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserroles",
                        Message = ApiResponseMessages.SharePointUser.SuccessUpdateProfile
                    }), HttpStatusCode.OK, isJsonResponse: true);

                // Failed, as in the add action, shows the InvalidServerRole resource text and
                // flags the site field as well.
                case TransactionStatus.Failed:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserroles,sharepointsite",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.InvalidServerRole.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }),
                        HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.UnknownError:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserroles",
                        Message = ApiResponseMessages.SharePointUser.UnknownFailed
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // NotFound reads the resource named after the status, in the current culture.
                case TransactionStatus.NotFound:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserroles,sharepointsite",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.NotFound.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // Duplication in a role update is reported with the DuplicateDisplayName message.
                case TransactionStatus.DataDuplication:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserroles",
                        Message = ApiResponseMessages.SharePointUser.DuplicateDisplayName
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // The admin-login cases reuse the field key addsharepointuser.username/password
                // from the add action.
                case TransactionStatus.AdminUserLoginMissingOnSite:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser.username/password",
                        Message = ApiResponseMessages.SharePoint.AdminUserLogin
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.AdminUserLoginWrongOnSite:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser.username/password",
                        Message = ApiResponseMessages.SharePoint.AdminUserLoginNotPresent
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                default:
                    break;
            }

            // Reached for any status without a case in the switch.
            return CreateResponse(JsonConvert.SerializeObject(new
            {
                Fields = "updatesharepointuserroles",
                Message = ApiResponseMessages.SharePointUser.UnknownFailed
            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
        }

        /// <summary>
        /// Sets a new password for a site user after a Modify check, which both branches and the
        /// assignment fallback use. The password and the IsOverrideAdminResetRestriction flag from
        /// the body go to ChangePassword, with userId before siteId.
        /// </summary>
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/change-password", Name = "ChangeSharePointUserPassword")]
        [HttpPut]
        public HttpResponseMessage ChangeSharePointUserPassword(int siteId, int userId,
            SharePointUserChangePasswordDto passwordDto)
        {
            // Access starts out denied, as in the other actions.
            bool hasPermission = false;

            SharePointServerComponentsListDto serverDetais = null;
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // Both paths ask for Modify.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Modify))?.Result ?? false;
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // Modify assignments owned by the site creator or the caller grant the
                            // password change.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.Modify && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Modify))?.Result ?? false;
                }
            }
            else
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            if (!hasPermission)
            {
                // This denial under changesharepointuserpassword does not pass isErrorOccured.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "changesharepointuserpassword",
                    Message = "User doesn't have permission to Update SharePoint User password",
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }

            // The call blocks on the task and returns an int that is read as a TransactionStatus.
            var result = ((Task<int>)_sharePointUserTransaction.ChangePassword(userId, siteId,
                passwordDto.Password, passwordDto.IsOverrideAdminResetRestriction))
                .Result;
            var status = (TransactionStatus)result;

            switch (status)
            {
                // Success reuses the SuccessUpdateProfile message of the profile update.
                case TransactionStatus.Success:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "changesharepointuserpassword",
                        Message = ApiResponseMessages.SharePointUser.SuccessUpdateProfile
                    }), HttpStatusCode.OK, isJsonResponse: true);

                // Unlike the add, role and profile actions, Failed here reads the resource named
                // Failed, not InvalidServerRole.
                case TransactionStatus.Failed:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "changesharepointuserpassword,sharepointsite",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.Failed.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }),
                        HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.UnknownError:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "changesharepointuserpassword",
                        Message = ApiResponseMessages.SharePointUser.UnknownFailed
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.NotFound:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "changesharepointuserpassword",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.NotFound.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // BadRequest, which has a case only in this action, reads the resource named after
                // the status.
                case TransactionStatus.BadRequest:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "changesharepointuserpassword",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.BadRequest.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // DataDuplication reads its resource by status name, not a fixed SharePointUser
                // message.
                case TransactionStatus.DataDuplication:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "changesharepointuserpassword",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.DataDuplication.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // The admin-login cases reuse the add action's field key and messages.
                case TransactionStatus.AdminUserLoginMissingOnSite:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser.username/password",
                        Message = ApiResponseMessages.SharePoint.AdminUserLogin
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.AdminUserLoginWrongOnSite:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser.username/password",
                        Message = ApiResponseMessages.SharePoint.AdminUserLoginNotPresent
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                default:
                    break;
            }

            // Reached for any status without a case in the switch.
            return CreateResponse(JsonConvert.SerializeObject(new
            {
                Fields = "changesharepointuserpassword",
                Message = ApiResponseMessages.SharePointUser.UnknownFailed
            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
        }

        /// <summary>
        /// Updates a user's general profile after a Modify check, which both branches and the
        /// assignment fallback use. The DTO, userId and siteId go to UpdateProfileProperties in
        /// that order. The status mapping matches the role update, except for duplication.
        /// </summary>
        [HttpPut]
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/general-profile", Name = "UpdateSharePointUserProperties")]
        public HttpResponseMessage UpdateSharePointUserProperties(int siteId, int userId,
            SharePointGeneralProfileDto userProfileDto)
        {
            // Access starts out denied, as in the other actions.
            bool hasPermission = false;

            SharePointServerComponentsListDto serverDetais = null;
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // Both paths ask for Modify.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Modify))?.Result ?? false;
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // Modify assignments owned by the site creator or the caller grant the
                            // profile update.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.Modify && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.Modify))?.Result ?? false;
                }
            }
            else
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            if (!hasPermission)
            {
                // This denial under updatesharepointuserproperties does not pass isErrorOccured.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "updatesharepointuserproperties",
                    Message = "User doesn't have permission to Update SharePoint User profile properties",
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }

            // The call blocks on the task. Argument order differs from the route: the DTO first,
            // then userId, then siteId.
            var result = ((Task<int>)_sharePointUserTransaction.UpdateProfileProperties(userProfileDto, userId,
                siteId))
                .Result;
            var status = (TransactionStatus)result;

            switch (status)
            {
                case TransactionStatus.Success:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserproperties",
                        Message = ApiResponseMessages.SharePointUser.SuccessUpdateProfile
                    }), HttpStatusCode.OK, isJsonResponse: true);

                // Failed shows the InvalidServerRole resource text and flags both the properties
                // field and the site field.
                case TransactionStatus.Failed:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserproperties,sharepointsite",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.InvalidServerRole.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }),
                        HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.UnknownError:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserproperties",
                        Message = ApiResponseMessages.SharePointUser.UnknownFailed
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // NotFound reads the resource named after the status, in the current culture.
                case TransactionStatus.NotFound:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserproperties,sharepointsite",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.NotFound.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // Duplication reads the DataDuplication resource, not a fixed SharePointUser
                // message.
                case TransactionStatus.DataDuplication:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "updatesharepointuserproperties",
                        Message = MessagesAndLabelResources.ReadResourceByName(TransactionStatus.DataDuplication.ToString(), Thread.CurrentThread.CurrentCulture.Name)
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                // The admin-login cases reuse the add action's field key and messages.
                case TransactionStatus.AdminUserLoginMissingOnSite:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser.username/password",
                        Message = ApiResponseMessages.SharePoint.AdminUserLogin
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                case TransactionStatus.AdminUserLoginWrongOnSite:
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "addsharepointuser.username/password",
                        Message = ApiResponseMessages.SharePoint.AdminUserLoginNotPresent
                    }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
                default:
                    break;
            }

            // Reached for any status without a case in the switch.
            return CreateResponse(JsonConvert.SerializeObject(new
            {
                Fields = "updatesharepointuserproperties",
                Message = ApiResponseMessages.SharePointUser.UnknownFailed
            }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
        }


        /// <summary>
        /// Reads a user's general profile after a View check, which both branches and the
        /// assignment fallback use. The profile is fetched only once access is granted. On Success
        /// the whole dynamic result is returned, and any other code gives UnknownFailed.
        /// </summary>
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/general-profile", Name = "GetSharePointUserProperties")]
        [HttpGet]
        public HttpResponseMessage GetSharePointUserProperties(int siteId, int userId)
        {
            // Access starts out denied, as in the other actions.
            bool hasPermission = false;
            SharePointServerComponentsListDto serverDetais = null;
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // Both paths ask for View.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // View assignments owned by the site creator or the caller grant
                            // access to the profile.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.View && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                }
            }
            else
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            if (!hasPermission)
            {
                // This denial under getsharepointuserproperties is error-flagged.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointuserproperties",
                    Message = "You don't have permission to view SharePoint User profile properties",
                }),
                                      HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }

            // Method name as it stands. The result is dynamic, and its status sits in TResult.
            var result = ((Task<dynamic>)_sharePointUserTransaction.GetUserGeneralProfileDtail(siteId, userId)).Result;

            // Only the status inside TResult is checked, and no separate null-result case exists
            // here.
            if (((TransactionStatus)result.TResult.ResultCode).Equals(TransactionStatus.Success))
            {
                // The entire result object is serialized under Parameters, so the client receives
                // the TResult wrapper and every other member, not only the profile values.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Parameters = result
                }), HttpStatusCode.OK, isJsonResponse: true);
            }
            else
            {
                // Any non-Success status is reported as UnknownFailed.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointuserproperties",
                    Message = ApiResponseMessages.SharePointUser.UnknownFailed
                }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }
        }
		
		/// <summary>
		/// Lists the existing users for a site after a View check, which both branches and the
		/// assignment fallback use. The caller's id and role go to the transaction along with the
		/// site. The response keys match the paged list action, but this result carries no count or
		/// criteria.
		/// </summary>
		[Route("sites/{siteId:int:min(1)}/users/existing", Name = "GetExistingSharePointUsers")]
        [HttpGet]
        public HttpResponseMessage GetExistingSharePointUsers(int siteId)
        {
			 // Access starts out denied, as in the other actions.
			 bool hasPermission = false;
            SharePointServerComponentsListDto serverDetais = null;
            var componentTransaction = ((Task<SharePointServerComponentsListDto>)_sharePointSiteTransaction.GetSharePointSiteDetailsTransaction(siteId)).Result;
            if (componentTransaction != null && componentTransaction.ResultCode.Equals(TransactionStatus.Success))
            {
                serverDetais = (SharePointServerComponentsListDto)componentTransaction.Result;
            }
            if (serverDetais != null)
            {
                // Both paths ask for View.
                if (serverDetais.ServerId != null && !Convert.ToBoolean(serverDetais.ServerId))
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                    if(!hasPermission)
                    {
                        var permAssignmentList = ((Task<PermittedResourceListDto>)_userPermTransaction.GetPermittedProperties(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement))?.Result ?? null;
                        if (permAssignmentList != null)
                        {
                            // View assignments owned by the site creator or the caller grant the
                            // listing.
                            var permList = permAssignmentList.PermissionAssigned.Where(ta => ta.FeatureType == EnumFeatureType.View && (ta.OwnerId == serverDetais.CreatedById || ta.OwnerId == UserInfo.ConditionalApiUserId)).ToList();
                            hasPermission = permList?.Count > 0;
                        }
                    }
                }
                else
                {
                    //check permission
                    hasPermission  = ((Task<bool>)_userPermTransaction.CheckPermission(serverDetais.Server.OrganizationId.GetValueOrDefault(), UserInfo.ConditionalApiUserId, UserInfo.Role, EnumFeaturePermissionMappings.SharePointManagement, EnumFeatureType.View))?.Result ?? false;
                }
            }
            else
            {
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "sitedetails",
                    Message = "No site found for given id"
                }),
                                      HttpStatusCode.OK, isJsonResponse: true);
            }
            if (!hasPermission)
            {
                // The denial uses the same getsharepointusers key and text as the paged list
                // action.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointusers",
                    Message = "You don't have permission to view SharePoint Users",
                }),
                                      HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }
			
			
			
            // The call blocks on the task. Passing UserInfo.Role and the caller id lets the
            // transaction take the caller into account for this list.
            var result = ((Task<dynamic>)_sharePointUserTransaction.GetExistingSharePointUsersList(siteId, UserInfo.ConditionalApiUserId, UserInfo.Role)).Result;

            // Here the status and list sit directly on result, unlike the TResult wrapper of the
            // paged list.
            if (((TransactionStatus)result.ResultCode).Equals(TransactionStatus.Success))
            {
                // A null list on Success gives the non-error no-result message instead of an empty
                // Result.
                if (result.Result != null)
                {
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Result = result.Result
                    }), HttpStatusCode.OK, isJsonResponse: true);
                }
                else
                {
                    return CreateResponse(JsonConvert.SerializeObject(new
                    {
                        Fields = "getsharepointusers",
                        Message = ApiResponseMessages.SharePointUser.SuccessGetNoresult
                    }), HttpStatusCode.OK, isErrorOccured: false, isJsonResponse: true);
                }
            }
            else
            {
                // Any non-Success status is reported as UnknownFailed under the getsharepointusers
                // key.
                return CreateResponse(JsonConvert.SerializeObject(new
                {
                    Fields = "getsharepointusers",
                    Message = ApiResponseMessages.SharePointUser.UnknownFailed
                }), HttpStatusCode.OK, isErrorOccured: true, isJsonResponse: true);
            }
        }
    }
}
