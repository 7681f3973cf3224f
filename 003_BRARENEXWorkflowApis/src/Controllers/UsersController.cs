/*
 * Serves the panel-users HTTP endpoints for creating, updating, enabling, disabling and deleting
 * users, reading and changing their billing configuration and billing profiles, and running the
 * password-recovery and email-confirmation link flows. Each action wraps its work in a lambda
 * passed to the base class's ProcessRequest, reads the caller's identity from base-class
 * properties such as ApiUserOwnerId, ApiUserId and ConditionalApiUserId, and hands storage and
 * business rules to injected transaction interfaces. The checks made in this class are
 * request-level: regex validation of user names, a role-escalation guard and hierarchy duplicate
 * checks on creation, and owner and primary-admin checks before a billing-config write. The
 * anonymous password endpoints exchange name=value query strings encrypted with
 * GlobalConstants.Key and decode them again when a link is confirmed.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Transactions;
using System.Web.Http;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Helper;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Helpers;
using AutoMapper;
using Task = System.Threading.Tasks.Task;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The class-level ValidateRights filter applies to every action below, and all routes sit
    /// under the panel-users prefix; individual actions add AllowAnonymous, AllowDefaulter,
    /// ValidateModel or Audit attributes on top of it.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("panel-users")]
    public class UsersController : BaseController
    {
        /// <summary>
        /// Each service is assigned once in the constructor and only read afterwards; the actions
        /// in this class call the user, user-permissions, email, token and billing-config services.
        /// </summary>
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;
        private readonly ITokenTransaction _tokenTransaction;
        private readonly IBillingConfigTransaction _billingConfigTransaction;
        private readonly IQuotaReportTransaction _quotaReportTransaction;
        private readonly IUserRoleTransaction _userRoleTransaction;
        private readonly IBillingServicesTransaction _billingServicesTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IDatabasesTransaction _databaseTransaction;
        /// <summary>
        /// All twelve services arrive through constructor injection, so the container must be able
        /// to resolve every one of these interfaces before any panel-users request can be served.
        /// </summary>
        public UsersController(IUserTransaction userTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IEmailHelperTransaction emailHelperTransaction,
            IQueuedOperationTransaction queuedOperationTransaction,
            ITokenTransaction tokenTransaction,
            IBillingConfigTransaction billingConfigTransaction,
            IQuotaReportTransaction quotaReportTransaction,
            IUserRoleTransaction userRoleTransaction,
            IBillingServicesTransaction billingServicesTransaction,
            IOrganizationTransaction organizationTransaction,
            IServersTransaction serversTransaction,
            IDatabasesTransaction databaseTransaction)
        {
            _userTransaction = userTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
            _tokenTransaction = tokenTransaction;
            _billingConfigTransaction = billingConfigTransaction;
            _quotaReportTransaction = quotaReportTransaction;
            _userRoleTransaction = userRoleTransaction;
            _billingServicesTransaction = billingServicesTransaction;
            _organizationTransaction = organizationTransaction;
            _serversTransaction = serversTransaction;
            _databaseTransaction = databaseTransaction;
        }

        /// <summary>
        /// Creates a child user under the caller; the Audit attribute keys the entry by
        /// input.UserName instead of a route id, because the route carries no id.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.AddUser,"", "input.UserName")]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddUser(AddUserDto input)
        {
            return ProcessRequest(() =>
            {
                //check legal name
                bool legalNameValid = _userTransaction.IsLegalNameAvailable(input.UserName);
                // A legal name that IsLegalNameAvailable rejects stops the request before any role
                // or hierarchy check runs, so nothing is written for it.
                if (!legalNameValid)
                    throw new ApiException(ExceptionType.NameNotAvailable, UserValidationMessage.InvalidLegalNameMsg);
                // The caller's identity values are read once into locals, so the branches below
                // all work from the same values.
                var conditionalApiUserId = ConditionalApiUserId;
                var ownerId = ApiUserOwnerId;
                var apiUserId = ApiUserId;
                // Role-escalation guard: unless the owner may act with the Msp role, the request
                // fails when RoleIds holds the Msp or Reseller value; GetHashCode on an enum
                // returns its underlying integer, which is the form RoleIds stores. A null RoleIds
                // skips the guard entirely, and so does an owner that is allowed Msp actions.
                if (!IsOwnerAllowedRoleAction(EnumRole.Msp) && input.RoleIds != null &&
                    (input.RoleIds.Contains(EnumRole.Msp.GetHashCode()) ||
                     input.RoleIds.Contains(EnumRole.Reseller.GetHashCode())))
                {
                    throw new ApiException(ExceptionType.AccessDenied, "You have limited access to perform this action.");
                }
                // Callers that are not conditional API users get duplicate-name checks against
                // both their direct children and the levels further down before the user is placed
                // beneath them.
                if (!IsCurrentUserConditionalApiUser)
                {
                    //check If Direct Child Exists with provided userName
                    bool isDirectChildExists = _userTransaction.IsDirectChildExists(input.UserName, conditionalApiUserId);
                    // A direct child with the same user name fails with DuplicateEntity before the
                    // deeper check runs.
                    if (isDirectChildExists)
                        throw new ApiException(ExceptionType.DuplicateEntity, "User  with name " + input.UserName + " already exists.");

                    //check If Not a Descendant with provided userName
                    bool isNotDescendant = _userTransaction.IsNotDescendant(input.UserName, conditionalApiUserId);
                    // A true result here means the name is already used lower in the hierarchy,
                    // reported with its own DuplicateEntityBelowHierarchy type so clients can tell
                    // it apart from a direct clash.
                    if (isNotDescendant)
                        throw new ApiException(ExceptionType.DuplicateEntityBelowHierarchy,
                         "User  with name " + input.UserName + " already exists at a lower level in hierarchy.");

                    // The calling account becomes both owner and parent, so the new user sits
                    // directly beneath it.
                    input.OwnerId = conditionalApiUserId;
                    input.ParentId = conditionalApiUserId;

                }
                else
                {
                   // For a conditional API user the duplicate checks are skipped; ownership goes
                   // to the caller's owner while the parent is the conditional user id, so owner
                   // and parent can differ on this path.
                   input.OwnerId = ownerId;
                   input.ParentId = conditionalApiUserId;
                    
                }

                // The password is hashed before the DTO reaches the transaction layer, and the
                // audit fields are stamped with the calling user's id; new users always start
                // active and not deleted.
                input.EncryptedPassword = Cryptography.GetHashedPassword(input.Password);
                input.AddedBy = ApiUserId;
                input.ModifiedBy = ApiUserId;
                input.IsActive = true;
                input.IsDeleted = false;
                // The value returned by CheckUniqueCode replaces whatever unique code the client
                // sent.
                input.UniqueCode = _userTransaction.CheckUniqueCode(input.UniqueCode);
                // The client IP is recorded on the new user from the current request.
                input.IpAddress = GetClientIpAddress();
                //Create User 
                var result = _userTransaction.AddUser(input);
                // Roles are assigned only after AddUser returns, because AssignRole needs
                // result.UserId; a null or empty RoleIds list assigns no roles.
                if (input.RoleIds != null && input.RoleIds.Count > 0)
                    _userTransaction.AssignRoleToUser(new AssignRole { AddedBy = ApiUserId, ModifiedBy = ApiUserId, IsActive = true, IsDeleted = false, RoleIds = input.RoleIds, UserId = result.UserId });
                //send Email
                if (result != null && input.DoSendEmail)
                {
                    // The account-creation email goes to the address given in the request body,
                    // sent only when the request set DoSendEmail.
                    var toEmail = input.EmailAddress;
                    _emailHelperTransaction.SendTextEmailByCodeAndUser(EnumTextTemplateCode.AccountCreation,
                        EnumTextTemplateType.Email, result.UserId, toEmail: toEmail);
                }
                // Each follow-up step has its own request flag, so a caller can ask for any mix of
                // welcome email, default permissions and set-password link.
                if (input.AddDefaultPermissions)
                    _userPermissionsTransaction.AssignDefaultPermissionsForUser(result.UserId);
                if (input.SendSetPasswordLink)
                {
                    // The set-password link uses the ResetUserPassword template and is sent to the
                    // request's email address.
                    var toEmail = input.EmailAddress;
                    _emailHelperTransaction.SendTextEmailByCodeAndUser(EnumTextTemplateCode.ResetUserPassword,
                        EnumTextTemplateType.Email, result.UserId, toEmail: toEmail);
                }
                // Answers 201 Created with the AddUser result as the body.
                return Request.CreateResponse(HttpStatusCode.Created,result);
            });
        }
        
        /// <summary>
        /// Validates the email, updates the user synchronously, then queues a background refresh of
        /// parent role and creation-date data before answering 200 with the updated user.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.UpdateUser, "userId", "")]
        [HttpPut, Route("{userId:int:min(0)}")]
        public HttpResponseMessage UpdateUser(int userId, UserUpdateDto user)
        {
            return ProcessRequest(() =>
            {
                // EmailAddress is checked with UserNameRegex, the same pattern the login-name and
                // password endpoints apply to user names.
                if (!EnumRegex.UserNameRegex.IsMatch(user.EmailAddress))
                    throw new ApiException(ExceptionType.ParameterInvalidValue, "Invalid email format");
                var ownerId = ApiUserOwnerId;
                var updatedResult = _userTransaction.UpdateUser(user, userId, ownerId, ApiUserId);
                // The follow-up runs as a task handed to TaskScheduler.Instance, so the response
                // does not wait for it; the closure captures updatedResult, and any exception
                // inside it is caught and discarded, so it never changes the 200 response.
                TaskScheduler.Instance.QueueTask(new Task(() =>
                {
                    try
                    {
                        _userTransaction.UpdateParentUserRoleAndCreationDate(updatedResult.UserId);
                    }
                    catch (System.Exception ex)
                    {
                        
                    }
                }));
                return Request.CreateResponse(HttpStatusCode.OK,updatedResult);
            });
        }
        
        /// <summary>
        /// The route requires userId of at least 1, whereas the update and detail routes accept 0;
        /// whether a disable email goes out comes from SendDisableEmail in the request body.
        /// </summary>
        [Audit(EnumModule.Users, EnumUserOperation.DisableUser, "userId", "")]
        [Route("{userId:int:min(1)}/disable")]
        [HttpPut]
        public HttpResponseMessage DisableUser(int userId, UserDisableOptionDto disableOptionDto)
        {
            return ProcessRequest(() =>
            {
                // The owner id and the calling user id are passed so the transaction can scope the
                // disable to the caller's customers and record who made the change.
                var ownerId = ApiUserOwnerId;
                _userTransaction.DisableUser(userId, ownerId, ApiUserId, disableOptionDto.SendDisableEmail);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// Re-enables a user within the caller's owner scope and answers 204 with no body.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.EnableUser, "userId", "")]
        [HttpPut]
        [Route("{userId:int:min(1)}/enable")]
        public HttpResponseMessage EnableUser(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                _userTransaction.EnableUser(userId, ownerId, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// Password rules and ownership checks are left to ChangeUserPassword; the controller
        /// supplies the route id, the caller's owner and user ids, and the request DTO.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.ChangePassword, "userId", "")]
        [HttpPut]
        [Route("{userId:int:min(0)}/change-password")]
        public HttpResponseMessage ChangePassword(int userId, UserChangePasswordDto userPasswordDto)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                _userTransaction.ChangeUserPassword(userId, ownerId, userPasswordDto, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// Unlike the neighbouring write actions this one has no Audit attribute, passes only the
        /// target id to ChangeOwnership, and answers 200 with no body.
        /// </summary>
        [Route("{userId:int:min(1)}/change-ownership")]
        [HttpPut]
        public HttpResponseMessage ChangeOwnership(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                _userTransaction.ChangeOwnership(userId);
                return Request.CreateResponse(HttpStatusCode.OK);
            });

        }

        /// <summary>
        /// Two routes map here: the plain id route named GetUserDetails, and a second that takes
        /// addRole as an extra path segment; without that segment addRole keeps its default of
        /// false.
        /// </summary>
        [Route("{userId:int:min(0)}/{addRole}")]
        [AllowDefaulter]
        [HttpGet]
        [Route("{userId:int:min(0)}", Name = RouteName.GetUserDetails)]
        public HttpResponseMessage GetUserDetails(int userId, bool addRole = false)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                // The lookup is scoped by both the owner id and the conditional user id.
                var user = _userTransaction.GetUserById(userId, ownerId, ConditionalApiUserId);
                // When roles are requested, primary roles are fetched for a one-element id list
                // and reduced to display names only, and the result is assigned to user.UserRoles,
                // replacing whatever that property held.
                if (addRole)
                {
                    var roles = _userTransaction.GetUserPrimaryRoleById(new List<int> { userId });
                    user.UserRoles = roles.Select(x => new UserRoleDto { DisplayName = x.DisplayName }).ToList();
                }
                return Request.CreateResponse(HttpStatusCode.OK,user);
            });
        }

        /// <summary>
        /// advanceDelete comes from the query string and defaults to false; the two literal false
        /// arguments are fixed flags of DeleteUserById, and the caller's owner and conditional ids
        /// scope the delete.
        /// </summary>
        [Audit(EnumModule.Users, EnumUserOperation.DeleteUser, "userId", "")]
        [Route("{userId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteUser(int userId, bool advanceDelete = false)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                _userTransaction.DeleteUserById(userId, ownerId, ApiUserId, false, false, conditionalApiUserId, advanceDelete);
                return Request.CreateResponse(HttpStatusCode.NoContent);

            });
        }

        /// <summary>
        /// A name failing UserNameRegex is rejected with CustomerEmailInvalid before any lookup;
        /// otherwise the boolean from IsLoginNameAvailable is returned as the 200 body.
        /// </summary>
        [Route("user-names/{userName}")]
        [HttpGet]
        public HttpResponseMessage IsLoginNameAvailable(string userName)
        {
            return ProcessRequest(() =>
            {
                //check Email validation
                var isEmailValid = EnumRegex.UserNameRegex.IsMatch(userName);
                if (!isEmailValid)
                    throw new ApiException(ExceptionType.CustomerEmailInvalid);
                //check login Name Available
                var loginNameValid = _userTransaction.IsLoginNameAvailable(userName);
                return Request.CreateResponse(HttpStatusCode.OK, loginNameValid);
            });
        }
        
        /// <summary>
        /// The search criteria bind from the query string, and the listing is scoped by the
        /// caller's owner id and conditional user id.
        /// </summary>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllUsers([FromUri]UsersSearchDto searchDto)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                var users = _userTransaction.GetAllUsers(searchDto, ownerId, conditionalApiUserId);
                return Request.CreateResponse(HttpStatusCode.OK, users);

            });
        }        
        
        /// <summary>
        /// Billing details are looked up by the route id within the caller's owner scope, and
        /// AllowDefaulter is attached to this read.
        /// </summary>
        [AllowDefaulter]
        [Route("{userId:int:min(0)}/billing-detail", Name = RouteName.GetUserBillingDetails)]
        [HttpGet]
        public HttpResponseMessage GetUserBillingDetails(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var user = _userTransaction.GetUserBillingDetailsById(userId, ownerId);
                return Request.CreateResponse(HttpStatusCode.OK,user);
            });
        }

        /// <summary>
        /// Settings are looked up by userId alone; no owner or conditional id is passed to the
        /// billing-config service.
        /// </summary>
        [AllowDefaulter]
        [Route("{userId:int:min(0)}/billing-settings", Name = RouteName.GetUserBillingSettings)]
        [HttpGet]
        public HttpResponseMessage GetUserBillingSettings(int userId)
        {
            return ProcessRequest(() =>
            {
                var settings = _billingConfigTransaction.GetUserBillingSettings(userId);
                return Request.CreateResponse(HttpStatusCode.OK,settings);
            });
        }
        /// <summary>
        /// As with the settings read, GetUserBillingConfig receives only the route userId.
        /// </summary>
        [AllowDefaulter]
        [Route("{userId:int:min(0)}/user-billing-config", Name = RouteName.GetUserBillingConfig)]
        [HttpGet]
        public HttpResponseMessage GetUserBillingConfig(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                var config = _billingConfigTransaction.GetUserBillingConfig(userId);
                return Request.CreateResponse(HttpStatusCode.OK,config);
            });
        }
        /// <summary>
        /// Unlike the other billing reads this one carries no AllowDefaulter attribute; the limit
        /// is fetched by userId alone.
        /// </summary>
        [Route("{userId:int:min(0)}/purchase-limit", Name = RouteName.GetUserPurchaseLimit)]
        [HttpGet]
        public HttpResponseMessage GetUserPurchaseLimit(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var user = _billingConfigTransaction.GetUserPurchaseLimit(userId);
                return Request.CreateResponse(HttpStatusCode.OK,user);
            });
        }

        /// <summary>
        /// Three gates come before the write: the owner id must be positive, and the target must be
        /// primary admin of that owner's customer within the caller's conditional scope. Example:
        /// an ownerId of 0 fails with AccessDenied before the primary-admin lookup runs.
        /// </summary>
        [Audit(EnumModule.Users, EnumUserOperation.UpdateUserBillingConfig, "userId", "")]
        [Route("{userId:int:min(1)}/user-billing-config", Name = RouteName.UpdateUserBillingConfig)]
        [HttpPut]
        public HttpResponseMessage UpdateUserBillingConfig(int userId, UserBillingCreditDto userBillingConfig)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                if(ownerId < 1)
                    throw new ApiException(ExceptionType.AccessDenied, "User is not an Owner of the Customer");
                var conditionalApiUserId = ConditionalApiUserId;
                //check Is User Primary Admin
                var isPrimaryAdmin = _userTransaction.IsUserPrimaryAdmin(userId, ownerId, conditionalApiUserId);
                if (!isPrimaryAdmin)
                    throw new ApiException(ExceptionType.AccessDenied, "User is not primary admin of the Customer");
                
                // The route userId is used only for the checks above; the update call receives
                // just the request body.
                _billingConfigTransaction.UpdateUserBillingConfig(userBillingConfig);

                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// The Audit attribute here takes the string "billingConfig" as its module instead of an
        /// EnumModule value; AllowDefaulter is attached as well.
        /// </summary>
        [ValidateModel]
        [Audit("billingConfig", EnumUserOperation.ResumeBillingCycle, "userId", "")]
        [AllowDefaulter]
        [HttpPost]
        [Route("{userId:int:min(1)}/resumebillingcycle")]
        public HttpResponseMessage ResumeBillingCycle(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                // ResumeBillingCycle gets the target, the caller's owner id and the acting user
                // id, and the action answers 204.
                _userTransaction.ResumeBillingCycle(userId, ownerId, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// Updates the general profile of the route user within the caller's owner scope, recording
        /// the acting user id.
        /// </summary>
        [ValidateModel]
        [Route("{userId:int:min(0)}/general-profile")]
        [Audit(EnumModule.Users, EnumUserOperation.UpdateUserProfile, "userId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateUserProfile(int userId, UserProfileDto input)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                _userTransaction.UpdateUserProfile(input, ownerId, ApiUserId, userId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }
        /// <summary>
        /// The profile read passes the calling ApiUserId rather than the owner id to
        /// GetUserProfileDetails.
        /// </summary>
        [Route("{userId:int:min(0)}/general-profile")]
        [AllowDefaulter]
        [HttpGet]
        public HttpResponseMessage GetUserProfileDetails(int userId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var user = _userTransaction.GetUserProfileDetails(userId, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.OK, user);
            });
        }

        /// <summary>
        /// Same pattern as the general profile update, but with the Microsoft profile DTO and its
        /// own audit operation.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.UpdateUserMicrosoftProfile, "userId","")]
        [HttpPut]
        [Route("{userId:int:min(0)}/microsoft-profile")]
        public HttpResponseMessage UpdateUserMicrosoftProfile(int userId, UserMicrosoftProfileDto input)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                _userTransaction.UpdateUserMicrosoftProfile(input, ownerId, ApiUserId, userId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }
        /// <summary>
        /// Creates a billing profile for the caller's owner, stamped with the acting user id, and
        /// answers 201 with the created result.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.AddBillingProfile,"", "userId")]
        [HttpPost]
        [Route("billing-profiles")]
        public HttpResponseMessage AddBillingProfile(BillingProfileDto input)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                var result = _userTransaction.AddBillingProfile(input, ownerId, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.Created,result);
            });
        }

        /// <summary>
        /// The Audit attribute reads the user id from input.UserId, while the profile being changed
        /// comes from the route.
        /// </summary>
        [ValidateModel]
        [Audit(EnumModule.Users, EnumUserOperation.UpdateBillingProfile, "input.UserId", "")]
        [HttpPut]
        [Route("billing-profiles/{billingProfileId:int:min(1)}")]
        public HttpResponseMessage UpdateBillingProfile(int billingProfileId, BillingProfileDto input)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                _userTransaction.UpdateBillingProfile(input, ApiUserId, billingProfileId, ApiUserOwnerId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }
        /// <summary>
        /// Activate and deactivate share one transaction method that differs only in the boolean
        /// flag, true here.
        /// </summary>
        [Route("billing-profiles/{billingProfileId:int:min(1)}/activate")]
        [Audit(EnumModule.Users, EnumUserOperation.ActivateBillingProfile, "billingProfileId", "")]
        [HttpPut]
        public HttpResponseMessage ActivateBillingProfile(int billingProfileId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                _userTransaction.ActivateOrDeactivateBillingProfile(billingProfileId, true, ApiUserId, ownerId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }
        
        /// <summary>
        /// Same call as activation with the flag set to false.
        /// </summary>
        [Audit(EnumModule.Users, EnumUserOperation.DeactivateBillingProfile, "billingProfileId", "")]
        [Route("billing-profiles/{billingProfileId:int:min(1)}/deactivate")]
        [HttpPut]
        public HttpResponseMessage DeactivateBillingProfile(int billingProfileId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                _userTransaction.ActivateOrDeactivateBillingProfile(billingProfileId, false, ApiUserId, ownerId);
                return Request.CreateResponse(HttpStatusCode.NoContent);

            });
        }
        
        /// <summary>
        /// Marks a profile as the default, passing both the owner id and the conditional user id so
        /// the transaction can scope which profiles it considers.
        /// </summary>
        [Audit(EnumModule.Users, EnumUserOperation.SetDefaultBillingProfile, "billingProfileId", "")]
        [Route("billing-profiles/{billingProfileId:int:min(1)}/default")]
        [HttpPut]
        public HttpResponseMessage SetDefaultBillingProfile(int billingProfileId)
        {
            return ProcessRequest(() =>
            {
                var conditionalApiUserId = ConditionalApiUserId;
                var ownerId = ApiUserOwnerId;
                _userTransaction.UpdateDefaultBillingProfile(billingProfileId, ApiUserId,
                    ownerId, conditionalApiUserId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// Reads one billing profile by id for the calling user within the owner scope.
        /// </summary>
        [AllowDefaulter]
        [Route("billing-profiles/{billingProfileId:int:min(1)}", Name = RouteName.GetBillingProfileDetails)]
        [HttpGet]
        public HttpResponseMessage GetBillingProfileDetails(int billingProfileId)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                var profile = _userTransaction.GetBillingProfileById(billingProfileId, ApiUserId, ownerId);
                return Request.CreateResponse(HttpStatusCode.OK,profile);
            });
        }
        
        /// <summary>
        /// Search criteria bind from the query string; results are scoped by owner id and the
        /// calling user id.
        /// </summary>
        [ValidateModel]
        [AllowDefaulter]
        [HttpGet]
        [Route("billing-profiles")]
        public HttpResponseMessage GetAllBillingProfiles([FromUri]BillingProfileSearchDto searchDto)
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var conditionalApiUserId = ConditionalApiUserId;
                var profiles = _userTransaction.GetAllBillingProfiles(searchDto, ownerId, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.OK,profiles);
            });
        }
        /// <summary>
        /// Deletion is scoped by the acting user, owner and conditional user ids and answers 204.
        /// </summary>
        [Audit(EnumModule.Users, EnumUserOperation.DeleteBillingProfile, "billingProfileId", "")]
        [Route("billing-profiles/{billingProfileId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteBillingProfile(int billingProfileId)
        {
            return ProcessRequest(() =>
            {
                var conditionalApiUserId = ConditionalApiUserId;
                var ownerId = ApiUserOwnerId;
                _userTransaction.DeleteBillingProfileById(billingProfileId, ApiUserId, ownerId, conditionalApiUserId);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }

        /// <summary>
        /// Stats are scoped by the owner id only; statstype is copied unchanged into
        /// StatsSearchDto.StatsType.
        /// </summary>
        [Route("summary/{statstype}")]
        [HttpGet]
        public HttpResponseMessage GetAllStats(string statstype = "Users-Customers")
        {
            return ProcessRequest(() =>
            {
                var ownerId = ApiUserOwnerId;
                var userId = ConditionalApiUserId;
                var stats = _userTransaction.ListStats(new StatsSearchDto { OwnerId = ownerId, StatsType = statstype });
                return Request.CreateResponse(HttpStatusCode.OK,stats);
            });
        }
        
        /// <summary>
        /// Anonymous first step of password recovery: the email is validated, encrypted with
        /// GlobalConstants.Key and wrapped as user=&lt;cipher&gt;, and that query is handed to
        /// PasswordConfirmation, which the inline comment describes as sending the confirmation
        /// link.
        /// </summary>
        [AllowAnonymous]
        [Route("passwords/{userName}/request")]
        [HttpGet]
        public HttpResponseMessage ReterievePassword(string userName)
        {
            // A name failing UserNameRegex is rejected with InValidEmail before anything is
            // encrypted or sent.
            return ProcessRequest(() =>
            {
                //check Email validation
                var isEmailValid = EnumRegex.UserNameRegex.IsMatch(userName);
                if (!isEmailValid) throw new ApiException(ExceptionType.InValidEmail, "Invalid Email");
                //Encrypt username
                var usernameEncrypted = Cryptography.Encrypt(userName, GlobalConstants.Key);
                var urlquery = string.Format("user={0}", usernameEncrypted);
                //send confirmation link on email
                _userTransaction.PasswordConfirmation(userName, urlquery);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            });
        }
        /// <summary>
        /// Decrypts confirmationHash and dispatches on the text before '=': user runs the
        /// password-reset branch, otherwise the text is decrypted again and checked for signUp and
        /// then loginUnAuth; anything else raises IncorrectMethodParameter.
        /// </summary>
        [Route("passwords/{confirmationHash}/confirm")]
        [Audit(EnumModule.Users, EnumUserOperation.SendPasswordConfirm, "confirmationHash", "")]
        [HttpGet]
        [AllowAnonymous]
        public HttpResponseMessage SendPasswordConfirm(string confirmationHash)
        {
            return ProcessRequest(() =>
            {
                // isValid and token start false and empty, and each branch returns them unchanged
                // unless its own checks set them.
                bool isValid = false;
                string token = string.Empty;
                string userNameEncrypted;
                string decryptQuery;
                //Get Query String from confirmation Hash
                var queryString = Cryptography.Decrypt(confirmationHash, GlobalConstants.Key);
                string[] querystring = queryString.Split('=');
                var method = querystring[0];
                if (method == "user")
                {
                    //Get username from QueryString
                    userNameEncrypted = querystring[1];
                    //Decrypt username
                    var username = Cryptography.Decrypt(userNameEncrypted, GlobalConstants.Key);
                    //Get User Details
                    var userDetail = _userTransaction.GetUserByIdentity(username);
                    //Verify Hash Key
                    var isHashValid = _tokenTransaction.ValidateToken(confirmationHash, GetClientIpAddress())?.UserId == userDetail.UserId;
                    // The reset proceeds only when the token found for this hash and client IP
                    // belongs to the same user; a null result from ValidateToken compares unequal,
                    // so isValid stays false and Token stays empty.
                    if (isHashValid) //If Hashkey Valid
                    {
                        //Encrypt username
                        userNameEncrypted = Cryptography.Encrypt(username, GlobalConstants.Key);
                        // The user name is re-encrypted into a fresh user=<cipher> query for the
                        // new-password confirmation, and a token tied to this hash is created for
                        // the next step.
                        var urlquery = string.Format("user={0}", userNameEncrypted);
                        //Send NewPasswordConfirmation
                        _userTransaction.NewPasswordConfirmation(username, urlquery);
                        token = _userTransaction.CreateToken(userDetail.UserId, confirmationHash);
                        isValid = true;
                    }
                    //Create Return Object
                    var hashResult = new
                                         {
                                             CreateNewPassword = isValid,
                                             Token = token
                                         };
                    // The reset branch always answers 200; clients read CreateNewPassword to tell
                    // an accepted link from a rejected one.
                    return Request.CreateResponse(HttpStatusCode.OK, hashResult);
                }
                //get Hash to decrypt username
                decryptQuery = Cryptography.Decrypt(queryString, GlobalConstants.Key);
                // Payloads that are not user are decrypted a second time, so signUp and
                // loginUnAuth links wrap their name=value text in two layers of encryption.
                var decryptData = decryptQuery.Split('=');
                // Email confirmation: the user is marked confirmed, a token is created whether or
                // not the update returned a user, and the value from EncriptedRediectUrl is
                // returned as loginToken.
                if (decryptData[0] == "signUp")
                {
                    var user = decryptData[1];
                    //Decrypt username
                    var username = Cryptography.Decrypt(user, GlobalConstants.Key);
                    //Get User Details
                    var userDetail = _userTransaction.GetUserByIdentity(username);
                    //Update user confirmed information
                    var updatedUser = _userTransaction.UpdateConfirmedUser(userDetail);
                    // isEmailVerify is true only when UpdateConfirmedUser returns a non-null user.
                    if (updatedUser != null)
                        isValid = true;
                    token = _userTransaction.CreateToken(userDetail.UserId, confirmationHash);
                    var userLigin = EncriptedRediectUrl(username);
                    var hashResult = new
                                         {
                                             isEmailVerify = isValid,
                                             loginToken = userLigin,
                                             Token = token
                                         };
                    return Request.CreateResponse(HttpStatusCode.OK, hashResult);
                }
                // The same second decryption is repeated before the loginUnAuth check.
                decryptQuery = Cryptography.Decrypt(queryString, GlobalConstants.Key);
                decryptData = decryptQuery.Split('=');
                var unAuthorizedUrl = false;
                // For loginUnAuth links a new token is created only when ValidateToken does not
                // map this hash and client IP to the same user.
                if (decryptData[0] == "loginUnAuth")
                {
                    var user = decryptData[1];
                    //Decrypt username
                    var username = Cryptography.Decrypt(user, GlobalConstants.Key);
                    //Get User Details
                    var userDetail = _userTransaction.GetUserByIdentity(username);
                    var userLigin = EncriptedRediectUrl(username);
                    // Token exists check start                                
                    var tokenResult = _tokenTransaction.ValidateToken(confirmationHash, GetClientIpAddress())?.UserId == userDetail.UserId;

                    if (!tokenResult) // check if token not exists, create new one
                    {
                        token = _userTransaction.CreateToken(userDetail.UserId, confirmationHash);
                    }

                    // isEmailVerify is fixed to false in this branch, which sets it apart from a
                    // signUp confirmation.
                    var hashResult = new
                                         {
                                             UnAuthorizedLink = unAuthorizedUrl,
                                             isEmailVerify = false,
                                             loginToken = userLigin,
                                             Token = token
                                         };
                    return Request.CreateResponse(HttpStatusCode.OK,hashResult);

                }
                // Reached when neither the outer nor the inner payload names a method handled
                // above.
                throw new ApiException(ExceptionType.IncorrectMethodParameter);

            });
        }
        
        /// <summary>
        /// Unlike the two password routes above, this one has no AllowAnonymous attribute; the name
        /// must match UserNameRegex, and a false result from IsLoginNameAvailable raises
        /// ForgotPasswordUserNotFound before ResetAndSendPasswordToUser runs.
        /// </summary>
        [Route("passwords/{userName}")]
        [HttpPost]
        public HttpResponseMessage SendPasswordToUser(string userName)
        {
            return ProcessRequest(() =>
            {
                //Check If it's user's name
                var isUsername = EnumRegex.UserNameRegex.IsMatch(userName);
                if (!isUsername)
                    throw new ApiException(ExceptionType.InValidEmail, "Invalid Email");
                //check If user exists
                var isExists = _userTransaction.IsLoginNameAvailable(userName);
                if (!isExists)
                    throw new ApiException(ExceptionType.ForgotPasswordUserNotFound, UserValidationMessage.UserNotFound);
                _userTransaction.ResetAndSendPasswordToUser(userName);
                return Request.CreateResponse(HttpStatusCode.OK);
            });
        }
    }
}
