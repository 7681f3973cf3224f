/*
 * Exposes HTTP endpoints under "skype/users" that create, list, read, delete and update users of a
 * SIP calling service. It keeps a local record, reached through the injected transaction
 * interfaces, in step with an external provisioning backend chosen from the SIP service type,
 * Skype or Zoom. Most update endpoints run in the same order: load the local model, return 404 if
 * it is missing, copy the request values onto it, call the matching provisioning class, and save
 * and re-read the model only when the backend reports success; otherwise the backend's message
 * goes back with 400. Creation runs the other way: the local record is saved first, then
 * provisioned, and deleted again if provisioning fails. Adding and deleting users also adjusts
 * server user counters and resource figures.
 */
using AutoMapper;
using BRARENEX.Common.Helpers;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Provisioning.Endpoints.Models;
using BRARENEX.Provisioning.Endpoints.Models.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Jobs.ScheduledJobs;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Providers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("skype/users")]
    public class SkypeUserController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// Resolves SIP domains by id and answers the bulk feasibility check; a domain's tenant
        /// flag and service type decide organization ownership and which provisioning backend is
        /// used.
        /// </summary>
        private readonly ISkypeSipDomainTransaction _skypeSipDomainTransaction;
        private readonly IOrganizationTransaction _orgTransaction;
        private readonly ISkypeUserTransaction _skypeUserTransaction;
        /// <summary>
        /// Looks up servers by id and keeps their total-user counters, which the add path
        /// increments and the delete path decrements.
        /// </summary>
        private readonly ISkypeServerTransaction _skypeServerTransaction;
        private readonly IServersTransaction _serverTransaction;
        /// <summary>
        /// Adjusts server resource figures; the add path calls it with false and the delete path
        /// with true, and only for users whose IsActive is true.
        /// </summary>
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
        /// <summary>
        /// Checks that a line URI can be given to a user in an organization and supplies the URI
        /// text that policy updates copy onto the user.
        /// </summary>
        private readonly ILineUriTransaction _lineUriTransaction;

        /// <summary>
        /// Receives each transaction dependency by injection and stores it in its field; the
        /// parameter order differs from the field order, so match by name when adding one.
        /// </summary>
        public SkypeUserController(ISkypeSipDomainTransaction skypeSipDomainTransaction,
            IServersTransaction serversTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction,
            ISkypeUserTransaction skypeUserTransaction,
            ISkypeServerTransaction skypeServerTransaction, ILineUriTransaction lineUriTransaction)
        {
            _skypeSipDomainTransaction = skypeSipDomainTransaction;
            _serverTransaction = serversTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _orgTransaction = orgTransaction;
            _skypeUserTransaction = skypeUserTransaction;
            _skypeServerTransaction = skypeServerTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _lineUriTransaction = lineUriTransaction;
        }

        /// <summary>
        /// Add Skype User
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("SkypeUser", "AddSkypeUser", "", "input.SkypeUserName")]
        [Route("")]
        [HttpPost]
        public HttpResponseMessage AddSkypeUser(SkypeUserDto input)
        {
            // SipDomainId is nullable and its Value is read on the next line, so a missing id is
            // rejected with 400 before any lookup or write happens.
            if (!input.SipDomainId.HasValue)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Please specify the SipDomainId" }
                }, HttpStatusCode.BadRequest);
            }
            // A null result means no domain has that id; the domain found here later picks the
            // provisioning backend and the counter rules.
            var sipDomain = _skypeSipDomainTransaction.GetSipDomainById(input.SipDomainId.Value);
            if (sipDomain == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid SipDomainId" }
                }, HttpStatusCode.BadRequest);
            }
            // Only tenant domains are tied to one organization: the request's OrganizationId must
            // equal the domain's. A non-tenant domain accepts any organization at this step.
            if (sipDomain.IsTenant)
            {
                if (sipDomain.OrganizationId != input.OrganizationId)
                {
                    return JsonFormatter(new
                    {
                        error = new { message = "Specified organization doesnot belong to this tenant" }
                    }, HttpStatusCode.BadRequest);
                }
            }
            // The organization must exist even when the tenant check above already matched it,
            // since non-tenant domains skip that check.
            var org = _orgTransaction.GetOrganizationDetails(input.OrganizationId);
            if (org == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid Organization ID" }
                }, HttpStatusCode.BadRequest);
            }

            // ServerId is nullable; its Value is read below for the server lookup, the role
            // details, and the counter updates, so it is required here.
            if (!input.ServerId.HasValue)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Please specify the ServerId" }
                }, HttpStatusCode.BadRequest);
            }

            // The server object found here is checked again after provisioning to decide whether
            // the tenant branch increments the user counter.
            var server = _skypeServerTransaction.GetSkypeServerById(input.ServerId.Value);
            if (server == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid ServerId" }
                }, HttpStatusCode.BadRequest);
            }

            // When the caller states that another SIP service is in use, pool and registration
            // details must come from the request; when the flag is null or false, they are filled
            // in below from the domain's service type and any values the caller sent are
            // overwritten.
            if (input.IsAnyOtherSipBeingUsed != null && input.IsAnyOtherSipBeingUsed.Value)
            {
                if (input.PoolId == null)
                {
                    return JsonFormatter(new
                    {
                        error = new { message = "PoolId is required when you separately procure any sip service" }
                    }, HttpStatusCode.BadRequest);
                }
                // A PoolId of -1 is the case that requires a provider name. For example, PoolId -1
                // with SipProviderName null returns 400, while PoolId 7 with no provider name
                // passes this check.
                if (input.PoolId != null && input.PoolId == -1)
                {
                    if (input.SipProviderName == null)
                    {
                        return JsonFormatter(new
                        {
                            error = new { message = "SipProviderName is required when you separately procure any sip service" }
                        }, HttpStatusCode.BadRequest);
                    }
                }

                // PreliminaryRegister must be sent explicitly in this branch, because only the
                // else branch assigns defaults.
                if (input.PreliminaryRegister == null)
                {
                    return JsonFormatter(new
                    {
                        error = new { message = "PreliminaryRegister value is required when you separately procure any sip service" }
                    }, HttpStatusCode.BadRequest);
                }

            }
            else
            {
                // For Skype domains, the backend's pool list is searched for the entry flagged
                // IsDefaultPool, that entry is read from JSON into a pool DTO, and its PoolID
                // becomes the user's pool with preliminary registration turned off.
                if (sipDomain.SipServiceType == (int)SipServiceTypes.Skype)
                {
                    SkypeSipProvisioning skypeProvision = new SkypeSipProvisioning();
                    SkypeRegistrarPoolDto activePool =
                        skypeProvision.GetPools().Find(pool => pool.IsDefaultPool).FromJson<SkypeRegistrarPoolDto>();
                    input.PoolId = activePool.PoolID;
                    input.PreliminaryRegister = false;
                }
                else if (sipDomain.SipServiceType == (int)SipServiceTypes.Zoom)
                {
                    // Zoom domains get the same pool value, -1, and PreliminaryRegister true; for
                    // any other service type the request values are left as sent.
                    input.PoolId = -1;
                    input.PreliminaryRegister = true;
                }
            }

            // A bot id is refused when TeamsUserType is 0. The check comes after the pool defaults
            // but before the first write, so a rejected request leaves no record behind.
            if (input.TeamsUserType == 0 && input.BotId != null)
                return JsonFormatter(new
                {
                    error = new
                    {
                        message = "application bot is only allowed for team user"
                    }
                }, HttpStatusCode.BadRequest);

            // Saves the local record, passing the role details of the chosen server. A null return
            // means the save did not produce a user, and the request ends with 400 without
            // contacting any backend.
            var skypeUser = _skypeUserTransaction.AddSkypeUser(input, _serverTransaction.GetServerRoleDetails(input.ServerId.Value));

            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Unable to add user" }
                }, HttpStatusCode.BadRequest);
            }

            // ProvisionUser counts as true when absent; only an explicit false skips the backend
            // and returns 201 with the local id at once.
            if (input.ProvisionUser == null || input.ProvisionUser.Value == true)
            {
                // The backend is chosen from the domain's service type, the same value that chose
                // the pool defaults above.
                SkypeProvisioning provisioning = null;
                if (sipDomain.SipServiceType == (int)SipServiceTypes.Skype)
                {
                    provisioning = new SkypeSipProvisioning();
                }
                else if (sipDomain.SipServiceType == (int)SipServiceTypes.Zoom)
                {
                    provisioning = new ZoomSipProvisioning();
                }
                // AutoMapper turns the saved local record into the backend's user shape; the two
                // name fields are then blanked before the call, as the comment below notes.
                SkypeProvisionUser newSkypeUser = Mapper.Map<SkypeProvisionUser>(skypeUser);

                //Getting provisioning UPN & display name into blank
                newSkypeUser.UserPrincipalName = "";
                newSkypeUser.DisplayName = "";
                // On success, the principal name produced by the backend is read from the result
                // and stored on the local record through ChangeRUser, replacing the blank sent.
                ResultDto provisionUser = provisioning.AddUser(newSkypeUser);
                if (provisionUser.IsSuccess)
                {
                    string userPrincipalName = provisioning.GetUserPrincipalNameFromResult(provisionUser);
                    _skypeUserTransaction.ChangeRUser(skypeUser.SkypeUserId, userPrincipalName);
                // ActiveUsersJob is built with true and asked to create this one user by id; it
                // runs only after the backend succeeded and the principal name was stored.
                ActiveUsersJob objJob = new ActiveUsersJob(true);
                objJob.CreateUserOnDemand(skypeUser.SkypeUserId);
                // Counter rules for a new user. With no other SIP in use (flag null or false), an
                // active user takes a server resource and the server counter goes up. With another
                // SIP in use, the counter goes up only on tenant domains. Example: flag null and
                // IsActive true gives UpdateServerResource(id, false) plus IncrementTotalUsers;
                // flag true on a non-tenant domain changes neither.
                if (!input.IsAnyOtherSipBeingUsed.HasValue || !input.IsAnyOtherSipBeingUsed.Value)
                    {
                        if (skypeUser != null && skypeUser.IsActive == true)
                        {
                            // The false argument pairs with the true passed on delete, so adding
                            // and then deleting the same active user returns the resource figure
                            // to where it started.
                            _serverResourceTransaction.UpdateServerResource(Convert.ToInt32(input.ServerId.Value), false);
                        }
                        _skypeServerTransaction.IncrementTotalUsers(input.ServerId.Value);
                    }
                    else
                    {
                        if (server != null)
                        {
                            if (sipDomain.IsTenant)
                            {
                                _skypeServerTransaction.IncrementTotalUsers(input.ServerId.Value);
                            }
                        }
                    }
                    // Created (201) with only the new local id; the backend's principal name is
                    // not part of the response.
                    return JsonFormatter(new
                    {
                        skypeUser.SkypeUserId
                    }, HttpStatusCode.Created);
                }
                // Provisioning failed, so the record saved above is deleted through the list-based
                // delete with a single id. The backend's message is then returned with 400,
                // leaving no local user without a backend account.
                _skypeUserTransaction.DeleteSkypeUser(new SkypeUserDeleteDto { SkypeUserIds = new System.Collections.Generic.List<int> { skypeUser.SkypeUserId } });
                return JsonFormatter(new
                {
                    error = new { message = provisionUser.Message }
                }, HttpStatusCode.BadRequest);
            }
            else
            {
                // Reached only when ProvisionUser is explicitly false; the user exists locally but
                // no backend call, counter change or job was made.
                return JsonFormatter(new
                {
                    skypeUser.SkypeUserId
                }, HttpStatusCode.Created);
            }
        }

        /// <summary>
        /// Retrieve list of skype users.
        /// </summary>
        /// <param name="searchDetails"></param>
        /// <returns></returns>
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage ListSkypeUsers([FromUri] SkypeUserSearchDto searchDetails)
        {
            // Invalid search properties are cleared before the query. The response takes its
            // paging figures from the transaction's result, and itemsOnPage is the size of the
            // returned page, so it can be smaller than totalCount.
            searchDetails.ClearInvalidProperties();
            var skypeUserModel = _skypeUserTransaction.ListSkypeUsers(searchDetails);
            var retVal = new
            {
                currentPage = skypeUserModel.CurrentPageIndex,
                totalPages = skypeUserModel.PageCount,
                totalCount = skypeUserModel.RecordCount,
                itemsOnPage = skypeUserModel.Result.Count,
                result = skypeUserModel.Result
            };
            return JsonFormatter(retVal, HttpStatusCode.OK);
        }

        /// <summary>
        /// Retrieve details OF a specific Skype User ID
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        [Route("{skypeUserId:int:min(1)}", Name = "GetSkypeUserDetails")]
        [HttpGet]
        public HttpResponseMessage GetSkypeUserDetails(int skypeUserId)
        {
            // The route constraint min(1) keeps ids below 1 from reaching this method; an id with
            // no record gives 404.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(skypeUserId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }

            // ServerName is filled from the server's WebSite when the server is found; otherwise
            // the model is returned with whatever ServerName it already had.
            var server = _skypeServerTransaction.GetSkypeServerById(skypeUser.ServerId.Value);
            if (server != null)
            {
                skypeUser.ServerName = server.WebSite;
            }
            return JsonFormatter(skypeUser, HttpStatusCode.OK);
        }

        /// <summary>
        /// Delete a specific Skype User
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        [Route("{skypeUserId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteSkypeUser(int skypeUserId)
        {
            // Deletion works only on an existing local record; an unknown id ends with 404 before
            // the backend is contacted.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(skypeUserId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }
            // A user with associated lines cannot be deleted. For example, two lines give 400 with
            // "Resource has 2 child record(s)" and nothing changes locally or in the backend.
            if (skypeUser.AssociatedLines != null && skypeUser.AssociatedLines.Count > 0)
            {
                return JsonFormatter(new
                {
                    error = new { message = $"Resource has {skypeUser.AssociatedLines.Count} child record(s) and can't be delete" }
                }, HttpStatusCode.BadRequest);
            }
            // The server is fetched before the backend call because the counter branch below needs
            // it once the user is gone.
            var server = _skypeServerTransaction.GetSkypeServerById(skypeUser.ServerId.Value);
            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            // The backend is chosen from the user's own service type; when it is not Skype, the
            // Zoom instance is used for the call.
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                provisionResult = skypeProvision.DeleteUser(skypeUser);
            }
            else
            {
                provisionResult = zoomSipProvisioning.DeleteUser(skypeUser);
            }
            // A success, or a failure whose message is exactly "Couldn't find the user", both
            // count as deleted, so a user already missing from the backend can still be removed
            // locally.
            if (provisionResult.IsSuccess || provisionResult.Message == "Couldn't find the user")
            {
                // The local record is marked deleted before the counters change, and only after
                // the backend step was accepted.
                _skypeUserTransaction.MakeUserDeleted(skypeUserId);
                // Comparing the nullable flag with false is true only for an explicit false; a
                // null flag falls to the tenant test. Example: flag null on a non-tenant domain
                // takes this branch, frees a resource if the user was active, and decrements the
                // counter; flag true on a tenant domain decrements only.
                if (skypeUser.IsAnyOtherSipBeingUsed == false || server.SipDomain.IsTenant == false)
                {
                    if (skypeUser.IsActive == true)
                    {
                        // True here pairs with the false passed on add, giving back the resource
                        // that an active user took.
                        _serverResourceTransaction.UpdateServerResource(skypeUser.ServerId.Value, true);
                    }
                    if (skypeUser.ServerId != null) _skypeServerTransaction.DecrementTotalUsers(skypeUser.ServerId.Value);
                }
                else
                {
                    if (server != null)
                    {
                        // On tenant domains with another SIP in use, only the user counter is
                        // decremented, matching the add path, which incremented it without
                        // touching resources.
                        _skypeServerTransaction.DecrementTotalUsers(skypeUser.ServerId.Value);
                    }
                }

                return JsonFormatter(new { skypeUserId }, HttpStatusCode.OK);
            }
            // A backend message that contains the connection-error marker maps to 502 with a fixed
            // message instead of the raw backend text.
            if (provisionResult.Message.Contains(Constants.Constants.ERROR_CONN))
            {
                return JsonFormatter(new
                {
                    error = new { message = Constants.Constants.ERROR_CONN_MESSAGE }
                }, HttpStatusCode.BadGateway);
            }
            // Any other backend failure returns its message with 400, and the local record stays
            // as it was.
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Changing a user password
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="passwordDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/change-password", Name = "ChangeSkypeUserPassword")]
        [HttpPut]
        public HttpResponseMessage ChangeSkypeUserPassword(int userId, SkypeUserChangePasswordDto passwordDto)
        {

            // The password is sent only to the backend; this endpoint writes nothing to the local
            // record.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }
            // IsManagedServer must be exactly true; false and null both return 400, so users on
            // offline-managed servers cannot change passwords here.
            if (skypeUser.IsManagedServer != true)
            {
                return JsonFormatter(new
                {
                    error = new { message = "this user is managed offline" }
                }, HttpStatusCode.BadRequest);
            }

            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // The new password goes unchanged from the request body to the backend chosen by
                // the user's service type.
                provisionResult = skypeProvision.ChangeUserPassword(skypeUser, passwordDto.Password);
            }
            else
            {
                provisionResult = zoomSipProvisioning.ChangeUserPassword(skypeUser, passwordDto.Password);
            }
            // On success the backend's Data object is returned as result; on failure its message
            // is returned with 400.
            if (provisionResult.IsSuccess)
            {
                return JsonFormatter(new
                {
                    result = provisionResult.Data
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);

        }

        /// <summary>
        /// Update Skype user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userProfileDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/general-profile", Name = "UpdateSkypeUserProperties")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeUserProperties(int userId, SkypeUserGeneralProfileDto userProfileDto)
        {

            // The loaded model is changed in memory first; it is saved only if the backend accepts
            // the update, so a failure leaves the stored record unchanged.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }

            // Nine profile fields are copied from the request onto the loaded model, including
            // null values, which overwrite what was stored.
            skypeUser.UserName = userProfileDto.UserName;
            skypeUser.UserPrincipalName = userProfileDto.UserPrincipalName;
            skypeUser.DisplayName = userProfileDto.DisplayName;
            skypeUser.InvitationEmailID = userProfileDto.InvitationEmailId;
            skypeUser.UseCommonDisplayNumber = userProfileDto.UseCommonDisplayNumber;
            skypeUser.EnterpriseVoiceEnabled = userProfileDto.EnterpriseVoiceEnabled;
            skypeUser.AccountLocation = userProfileDto.AccountLocation;
            skypeUser.CountryAbbr = userProfileDto.CountryAbbr;
            skypeUser.UrgentCallingSite = userProfileDto.UrgentCallingSite;

            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // The backend receives the whole updated model, not just the changed fields.
                provisionResult = skypeProvision.UpdateUserProperties(skypeUser);
            }
            else
            {
                provisionResult = zoomSipProvisioning.UpdateUserProperties(skypeUser);
            }
            if (provisionResult.IsSuccess)
            {
                // Saves the model, then reads it again by id, so the response shows the stored
                // state rather than the in-memory copy.
                _skypeUserTransaction.UpdateSkypeUser(skypeUser);
                SkypeUserModel skypeUserModel = _skypeUserTransaction.GetSkypeUserModelById(skypeUser.SkypeUserId);
                return JsonFormatter(new
                {
                    result = skypeUserModel
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);

        }

        /// <summary>
        /// Getting Skype user's general settings
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/general-profile", Name = "GetSkypeUserProperties")]
        [HttpGet]
        public HttpResponseMessage GetSkypeUserProperties(int userId)
        {
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }
            // Built from the local record alone, with no backend call, so it shows the last values
            // saved through the matching PUT or the add path.
            SkypeUserGeneralProfileDto genProp = new SkypeUserGeneralProfileDto
            {
                UserName = skypeUser.UserName,
                UserPrincipalName = skypeUser.UserPrincipalName,
                DisplayName = skypeUser.DisplayName,
                InvitationEmailId = skypeUser.InvitationEmailID,
                UseCommonDisplayNumber = skypeUser.UseCommonDisplayNumber,
                EnterpriseVoiceEnabled = skypeUser.EnterpriseVoiceEnabled,
                AccountLocation = skypeUser.AccountLocation,
                CountryAbbr = skypeUser.CountryAbbr,
                UrgentCallingSite = skypeUser.UrgentCallingSite,
            };
            return JsonFormatter(new
            {
                generalSettings = genProp
            }, HttpStatusCode.OK);

        }

        /// <summary>
        /// Put use telephony settings
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userTelephonySettingsDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/telephony-settings", Name = "UpdateSkypeUserTelephonySettings")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeUserTelephonySettings(int userId, SkypeUserTelephonySettingsDto userTelephonySettingsDto)
        {

            // Line URI changes go through the backend first; the local line URI is stored only
            // after the backend reports success.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }

            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // The LineUri string from the request is passed as is, with no lookup in the line
                // URI transaction.
                provisionResult = skypeProvision.UpdateUserTelephonySettings(skypeUser, userTelephonySettingsDto.LineUri);
            }
            else
            {
                provisionResult = zoomSipProvisioning.UpdateUserTelephonySettings(skypeUser, userTelephonySettingsDto.LineUri);
            }
            if (provisionResult.IsSuccess)
            {
                // The new line URI is stored with ChangeLineUri, not the full-model
                // UpdateSkypeUser, and then the model is read again for the response.
                _skypeUserTransaction.ChangeLineUri(skypeUser.SkypeUserId, userTelephonySettingsDto.LineUri);
                SkypeUserModel skypeUserModel = _skypeUserTransaction.GetSkypeUserModelById(skypeUser.SkypeUserId);
                return JsonFormatter(new
                {
                    result = skypeUserModel
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);

        }

        /// <summary>
        /// Getting user advanced properties
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/advanced-properties", Name = "GetSkypeUserAdvancedSettings")]
        [HttpGet]
        public HttpResponseMessage GetSkypeUserAdvancedSettings(int userId)
        {
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }
            // Read from the local record only. VoiceRoutingPolicy and VoicePolicy appear here, but
            // the matching PUT does not copy them from its request.
            SkypeUserAdvancedPropertiesDto userAdvancedPropDto = new SkypeUserAdvancedPropertiesDto
            {
                InBoundBlindTransferEnabled = skypeUser.InBoundBlindTransferEnabled,
                InBoundConsultativeTransferEnabled = skypeUser.InBoundConsultativeTransferEnabled,
                OutBoundBlindTransferEnabled = skypeUser.OutBoundBlindTransferEnabled,
                OutBoundConsultativeTransferEnabled = skypeUser.OutBoundConsultativeTransferEnabled,
                BusyOnBusyEnabled = skypeUser.BusyOnBusyEnabled,
                LocationPolicyDisableCallForward = skypeUser.LocationPolicyDisableCallForward,
                LocationPolicyDisableCallGroupRing = skypeUser.LocationPolicyDisableCallGroupRing,
                LocationPolicyDisableDelegation = skypeUser.LocationPolicyDisableDelegation,
                LocationPolicyDisablePstnReRouting = skypeUser.LocationPolicyDisablePstnReRouting,
                LocationPolicyOptimizeDeviceDialing = skypeUser.LocationPolicyOptimizeDeviceDialing,
                LocationPolicyVideoPortalMode = skypeUser.LocationPolicyVideoPortalMode,
                EnableBDIAlert = skypeUser.EnableBDIAlert,
                VoiceRoutingPolicy = skypeUser.VoiceRoutingPolicy,
                VoicePolicy = skypeUser.VoicePolicy,
            };
            return JsonFormatter(new
            {
                advancedSettings = userAdvancedPropDto
            }, HttpStatusCode.OK);

        }

        /// <summary>
        /// Update User advanced properties
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userPropDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/advanced-properties", Name = "UpdateSkypeUserAdvancedProperties")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeUserAdvancedProperties(int userId, SkypeUserAdvancedPropertiesDto userPropDto)
        {

            // Same order as the other updates: load, copy, call the backend, and save and re-read
            // only on success.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }

            // Twelve advanced fields are copied from the request; VoiceRoutingPolicy and
            // VoicePolicy keep the values already stored.
            skypeUser.InBoundBlindTransferEnabled = userPropDto.InBoundBlindTransferEnabled;
            skypeUser.InBoundConsultativeTransferEnabled = userPropDto.InBoundConsultativeTransferEnabled;
            skypeUser.OutBoundBlindTransferEnabled = userPropDto.OutBoundBlindTransferEnabled;
            skypeUser.OutBoundConsultativeTransferEnabled = userPropDto.OutBoundConsultativeTransferEnabled;
            skypeUser.BusyOnBusyEnabled = userPropDto.BusyOnBusyEnabled;
            skypeUser.LocationPolicyDisableCallForward = userPropDto.LocationPolicyDisableCallForward;
            skypeUser.LocationPolicyDisableCallGroupRing = userPropDto.LocationPolicyDisableCallGroupRing;
            skypeUser.LocationPolicyDisableDelegation = userPropDto.LocationPolicyDisableDelegation;
            skypeUser.LocationPolicyDisablePstnReRouting = userPropDto.LocationPolicyDisablePstnReRouting;
            skypeUser.LocationPolicyOptimizeDeviceDialing = userPropDto.LocationPolicyOptimizeDeviceDialing;
            skypeUser.LocationPolicyVideoPortalMode = userPropDto.LocationPolicyVideoPortalMode;
            skypeUser.EnableBDIAlert = userPropDto.EnableBDIAlert;

            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // The backend gets the full model carrying the new advanced values.
                provisionResult = skypeProvision.UpdateAdvancedUserProperties(skypeUser);
            }
            else
            {
                provisionResult = zoomSipProvisioning.UpdateAdvancedUserProperties(skypeUser);
            }
            if (provisionResult.IsSuccess)
            {
                _skypeUserTransaction.UpdateSkypeUser(skypeUser);
                SkypeUserModel skypeUserModel = _skypeUserTransaction.GetSkypeUserModelById(skypeUser.SkypeUserId);
                return JsonFormatter(new
                {
                    result = skypeUserModel
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Update user status properties
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userStatusDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/status", Name = "UpdateSkypeUserStatus")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeUserStatus(int userId, SkypeUserStatusDto userStatusDto)
        {

            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }

            // Four location-policy flags and IsActive are set from the request; UserEnabled is
            // also passed to the backend as its own argument.
            skypeUser.LocationPolicyDisableCallForward = userStatusDto.LocationPolicyDisableCallForward;
            skypeUser.LocationPolicyDisableCallGroupRing = userStatusDto.LocationPolicyDisableCallGroupRing;
            skypeUser.LocationPolicyDisableDelegation = userStatusDto.LocationPolicyDisableDelegation;
            skypeUser.LocationPolicyDisablePstnReRouting = userStatusDto.LocationPolicyDisablePstnReRouting;
            skypeUser.IsActive = userStatusDto.UserEnabled;

            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // Changing IsActive here does not touch server resources or user counters; only
                // add and delete adjust those.
                provisionResult = skypeProvision.UpdateUserStatus(skypeUser, userStatusDto.UserEnabled);
            }
            else
            {
                provisionResult = zoomSipProvisioning.UpdateUserStatus(skypeUser, userStatusDto.UserEnabled);
            }
            if (provisionResult.IsSuccess)
            {
                // The new enabled state and flags are saved only after the backend accepted them.
                _skypeUserTransaction.UpdateSkypeUser(skypeUser);
                SkypeUserModel skypeUserModel = _skypeUserTransaction.GetSkypeUserModelById(skypeUser.SkypeUserId);
                return JsonFormatter(new
                {
                    result = skypeUserModel
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);

        }

        /// <summary>
        /// Update user forwarding settings
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userForwardingDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/forwarding", Name = "UpdateSkypeUserForwardingSettings")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeUserForwardingSettings(int userId, SkypeUserForwardingSettingsDto userForwardingDto)
        {
            // Forwarding settings are handled by the backend; like the password change, users
            // whose IsManagedServer is not exactly true get 400.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }
            if (skypeUser.IsManagedServer != true)
            {
                return JsonFormatter(new
                {
                    error = new { message = "this user is managed offline" }
                }, HttpStatusCode.BadRequest);
            }
            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // The forwarding request object goes to the backend as is; none of its values are
                // copied onto the local model before the call.
                provisionResult = skypeProvision.UpdateUserForwardingProperties(skypeUser, userForwardingDto);
            }
            else
            {
                provisionResult = zoomSipProvisioning.UpdateUserForwardingProperties(skypeUser, userForwardingDto);
            }
            if (provisionResult.IsSuccess)
            {
                // The save writes the loaded model as it stands after the backend call, then reads
                // it again for the response.
                _skypeUserTransaction.UpdateSkypeUser(skypeUser);
                SkypeUserModel skypeUserModel = _skypeUserTransaction.GetSkypeUserModelById(skypeUser.SkypeUserId);
                return JsonFormatter(new
                {
                    result = skypeUserModel
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);

        }

        /// <summary>
        /// Getting user forwarding settings
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{userId:int:min(1)}/forwarding", Name = "GetSkypeUserForwardingSettings")]
        public HttpResponseMessage GetSkypeUserForwardingSettings(int userId)
        {
            // Forwarding settings are read live from the backend rather than from the local
            // record.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }
            if (skypeUser.IsManagedServer != true)
            {
                return JsonFormatter(new
                {
                    error = new { message = "this user is managed offline" }
                }, HttpStatusCode.BadRequest);
            }
            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // On success the backend's Data is returned as forwardingSettings; a failure
                // returns the backend message with 400.
                provisionResult = skypeProvision.GetUserForwardingProperties(skypeUser);
            }
            else
            {
                provisionResult = zoomSipProvisioning.GetUserForwardingProperties(skypeUser);
            }
            if (provisionResult.IsSuccess)
            {
                return JsonFormatter(new
                {
                    forwardingSettings = provisionResult.Data
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Pre-check users if they can be added in bulk or not
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("bulk/feasibility")]
        [HttpPut]
        public HttpResponseMessage CheckBulkSkypeUsersFeasibility(SkypeBulkUsersFeasibilityDto input)
        {
            // A missing or empty user list gives 400 before the domain transaction is called.
            if (input.Users == null || input.Users.Count == 0)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Please specify the Users" }
                }, HttpStatusCode.BadRequest);
            }
            // The SIP domain transaction decides, for the whole input, whether the domain and
            // organization can take these users; a non-null result is returned as is.
            var result = _skypeSipDomainTransaction.IsSipDomainOrgAvailableForUsers(input);
            if (result != null)
            {
                var retVal = new
                {
                    result = result
                };
                return JsonFormatter(retVal, HttpStatusCode.OK);
            }
            // A null result still answers 200, with an error body saying no data was found, so
            // clients must read the body and not just the status.
            return JsonFormatter(new
            {
                error = new { message = "No data found." }
            }, HttpStatusCode.OK);
        }

        /// <summary>
        /// Add bulk skype users
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("SkypeUser", "AddBulkSkypeUsers", "", "")]
        [HttpPost]
        [Route("bulk")]
        [ValidateModel]
        public HttpResponseMessage AddBulkSkypeUsers(SkypeBulkUsersListDto input)
        {
            // Bulk add repeats the single-user checks in almost the same order: domain, tenant
            // ownership, user list present, organization, server, pool rules, bot rule, then an
            // empty-list check.
            if (!input.SipDomainId.HasValue)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Please specify the SipDomainId" }
                }, HttpStatusCode.BadRequest);
            }
            var sipDomain = _skypeSipDomainTransaction.GetSipDomainById(input.SipDomainId.Value);
            if (sipDomain == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid SipDomainId" }
                }, HttpStatusCode.BadRequest);
            }
            if (sipDomain.IsTenant)
            {
                if (sipDomain.OrganizationId != input.OrganizationId)
                {
                    return JsonFormatter(new
                    {
                        error = new { message = "Specified organization doesnot belong to this tenant" }
                    }, HttpStatusCode.BadRequest);
                }
            }
            // Only null is rejected here; an empty list passes until the later count check, after
            // the pool defaults have been resolved.
            if (input.Users == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Unable to found users list" }
                }, HttpStatusCode.BadRequest);
            }
            var org = _orgTransaction.GetOrganizationDetails(input.OrganizationId);
            if (org == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid Organization ID" }
                }, HttpStatusCode.BadRequest);
            }
            // ServerId is a plain value on the bulk input, so it is used directly without a
            // HasValue check.
            var server = _skypeServerTransaction.GetSkypeServerById(input.ServerId);
            if (server == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid ServerId" }
                }, HttpStatusCode.BadRequest);
            }

            // Same pool rules as the single add: with another SIP in use the caller supplies
            // PoolId, SipProviderName when PoolId is -1, and PreliminaryRegister.
            if (input.IsAnyOtherSipBeingUsed != null && input.IsAnyOtherSipBeingUsed.Value)
            {
                if (input.PoolId == null)
                {
                    return JsonFormatter(new
                    {
                        error = new { message = "PoolId is required when you separately procure any sip service" }
                    }, HttpStatusCode.BadRequest);
                }

                if (input.PoolId != null && input.PoolId == -1)
                {
                    if (input.SipProviderName == null)
                    {
                        return JsonFormatter(new
                        {
                            error = new { message = "SipProviderName is required when you separately procure any sip service" }
                        }, HttpStatusCode.BadRequest);
                    }
                }

                if (input.PreliminaryRegister == null)
                {
                    return JsonFormatter(new
                    {
                        error = new { message = "PreliminaryRegister value is required when you separately procure any sip service" }
                    }, HttpStatusCode.BadRequest);
                }

            }
            else
            {
                // For Skype domains, the default pool is looked up in the backend once, and its id
                // applies to every user in the batch.
                if (sipDomain.SipServiceType == (int)SipServiceTypes.Skype)
                {
                    SkypeSipProvisioning skypeProvision = new SkypeSipProvisioning();
                    SkypeRegistrarPoolDto activePool =
                        skypeProvision.GetPools().Find(pool => pool.IsDefaultPool).FromJson<SkypeRegistrarPoolDto>();
                    input.PoolId = activePool.PoolID;
                    input.PreliminaryRegister = false;
                }

                else if (sipDomain.SipServiceType == (int)SipServiceTypes.Zoom)
                {
                    // Zoom domains get pool -1 and PreliminaryRegister true for all users in the
                    // batch.
                    input.PoolId = -1;
                    input.PreliminaryRegister = true;
                }
            }

            // The bot rule applies to the batch as a whole, because TeamsUserType and BotId sit on
            // the bulk input.
            if (input.TeamsUserType == 0 && input.BotId != null)
            {
                return JsonFormatter(new
                {
                    error = new
                    {
                        message = "application bot is only allowed for team user"
                    }
                }, HttpStatusCode.BadRequest);
            }

            // An empty list is refused here, after the pool lookup has already contacted the Skype
            // backend for Skype domains.
            if (input.Users.Count == 0)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Users list is empty" }
                }, HttpStatusCode.BadRequest);
            }
            // The batch and the server's role details are passed to the transaction, and the
            // response is a fixed 200 message saying the work goes on in the background; no
            // per-user outcome is returned.
            var bulkResult = _skypeUserTransaction.AddBulkSkypeUsers(input, _serverTransaction.GetServerRoleDetails(input.ServerId));
            var retVal = new
            {
                message = "Users being added in background."
            };
            return JsonFormatter(retVal, HttpStatusCode.OK);
        }

        /// <summary>
        /// Update user policy settings
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userPolicySettingsDto"></param>
        /// <returns></returns>
        [Route("{userId:int:min(1)}/policy-settings", Name = "UpdateSkypeUserPolicySettings")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeUserPolicySettings(int userId, SkypeUserPolicySettingsDto userPolicySettingsDto)
        {
            // Policy updates also check the chosen line URI before contacting the backend.
            var skypeUser = _skypeUserTransaction.GetSkypeUserModelById(userId);
            if (skypeUser == null)
            {
                return JsonFormatter(new
                {
                    error = new { message = "Invalid User ID" }
                }, HttpStatusCode.NotFound);
            }

            // The line URI id must be available to the user's organization; the user id is passed
            // too, so this user's own assignment is part of the check. Otherwise the request gets
            // 400 and nothing changes.
            if (!_lineUriTransaction.IsLineUriAvailableForOrganization(userPolicySettingsDto.LineURIId, skypeUser.OrganizationId, skypeUser.SkypeUserId))
            {
                return JsonFormatter(new
                {
                    error = new { message = "Specified LineURI either doesn't exist or doesn't belong to the organization it is being assigned to." }
                }, HttpStatusCode.BadRequest);
            }

            // The line URI details give the URI text, which replaces the user's LineUri together
            // with the four policy fields below.
            var lineUriModel = _lineUriTransaction.GetLineUriDetails(userPolicySettingsDto.LineURIId);

            skypeUser.ConferenceDialInPolicy = userPolicySettingsDto.ConferenceDialInPolicy;
            skypeUser.GeographicallyRedundantVoicemailEnabled = userPolicySettingsDto.GeographicallyRedundantVoicemailEnabled;
            skypeUser.VideoInteropServicePolicy = userPolicySettingsDto.VideoInteropServicePolicy;
            skypeUser.SfbExchUnifiedMessaging = userPolicySettingsDto.SfbExchUnifiedMessaging;
            skypeUser.LineUri = lineUriModel.LineURI;

            SkypeSipProvisioning skypeProvision = null;
            ZoomSipProvisioning zoomSipProvisioning = null;
            if (skypeUser.SipServiceType == (int)SipServiceTypes.Skype)
            {
                skypeProvision = new SkypeSipProvisioning();
            }
            else if (skypeUser.SipServiceType == (int)SipServiceTypes.Zoom)
            {
                zoomSipProvisioning = new ZoomSipProvisioning();
            }
            ResultDto provisionResult;
            if (skypeProvision != null)
            {
                // The backend receives the model with the new policies and line URI already
                // applied.
                provisionResult = skypeProvision.UpdateUserPolicyProperties(skypeUser);
            }
            else
            {
                provisionResult = zoomSipProvisioning.UpdateUserPolicyProperties(skypeUser);
            }
            if (provisionResult.IsSuccess)
            {
                // Policies and line URI are saved together only on backend success, then the model
                // is read again for the response.
                _skypeUserTransaction.UpdateSkypeUser(skypeUser);
                SkypeUserModel skypeUserModel = _skypeUserTransaction.GetSkypeUserModelById(skypeUser.SkypeUserId);
                return JsonFormatter(new
                {
                    result = skypeUserModel
                }, HttpStatusCode.OK);
            }
            return JsonFormatter(new
            {
                error = new { message = provisionResult.Message }
            }, HttpStatusCode.BadRequest);

        }
    }
}
