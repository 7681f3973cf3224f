/*
 * Exposes HTTP endpoints under "sold-plans" that create, read, list, disable, switch and update
 * billing details of sold plans. Each action works out the caller from the base controller's
 * ApiUserId and ConditionalApiUserId, checks ownership or access through _userPermTransaction, and
 * then hands the work to _soldPlanTransaction. Add, delete and disable run inside a
 * UnitOfWorkScope transaction whose Complete is reached only if no exception was thrown first.
 * SwitchPlan and UpdateSoldPlanBillingDetails open no scope and have no try/catch of their own.
 * Where there is a try/catch, validation, authorization and (except in AddSoldPlan) not-found
 * exceptions are rethrown unchanged, and any other exception is replaced by a plain Exception
 * carrying only its message.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.DAL.Core;
using AutoMapper;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Helpers;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("sold-plans")]
    [ValidateRights]
    public class SoldPlanController : BaseController
    {
        #region Dependency Injection
        /*********************************************************************************************************/
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// _soldPlanTransaction does the sold-plan reads and writes. _userPermTransaction answers
        /// the ownership, access and role questions that every action asks first.
        /// </summary>
        private readonly ISoldPlanTransaction _soldPlanTransaction;
        private readonly IPlanTransaction _planTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;
        private readonly IBillingReportTransaction _billingReportTransaction;
        /*********************************************************************************************************/
        #endregion

        #region Ctor
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="soldPlanTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="planTransaction"></param>
        /// <param name="emailHelperTransaction"></param>
        /// <param name="invoiceTransaction"></param>
        /// <param name="biilBillingReportTransaction"></param>
        public SoldPlanController(ISoldPlanTransaction soldPlanTransaction, IUserPermissionsTransaction userPermTransaction, IPlanTransaction planTransaction, IEmailHelperTransaction emailHelperTransaction, IUserTransaction userTransaction, IInvoiceTransaction invoiceTransaction, IBillingReportTransaction biilBillingReportTransaction)
        {
            _userPermTransaction = userPermTransaction;
            _soldPlanTransaction = soldPlanTransaction;
            _planTransaction = planTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _userTransaction = userTransaction;
            _invoiceTransaction = invoiceTransaction;
            _billingReportTransaction = biilBillingReportTransaction;
        }
        #endregion
        
        //Resource:  Sold Plans.
        #region Sold Plan Resources

        /// <summary>
        /// Add a new sold plan.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="Exception"></exception>
        /// <exception cref="UserNotAuthorizedException"></exception>
        /// <exception cref="EntityNotFoundException"></exception>
        [Route("")]
        [HttpPost]
        [ValidateModel]
        [Audit(ModuleConstants.SoldPlans, AttributesConstants.AddSoldPlan, AuditConstants.EmptyString, "input.PlanId")]
        public HttpResponseMessage AddSoldPlan(SoldPlanDto input)
        {
            // ValidationException and UserNotAuthorizedException keep their types for callers
            // further up the pipeline. There is no separate catch for EntityNotFoundException
            // here, so that one falls into the general catch and is rewrapped.
            try
            {
                // A missing body fails with the Required message. The duplicate check below runs
                // only when ZohoPlanId is set, and it runs before the transaction scope is opened.
                if (input == null)
                    throw new ValidationException(ErrorConstants.BadRequest, new[] { ValidationMessages.GetErrorMessage(() => input, ErrorConstants.Required) });
                else if (input.ZohoPlanId != null)
                {
                    Logger.Info("AddSoldPlan : Posted Data with ZohoSubscriptionId & ZohoPlanId");
                    Logger.Info("ZohoSubscriptionId : " + input.ZohoSubscriptionId + ", ZohoPlanId = " + input.ZohoPlanId);

                    // The result is a count of stored rows matching the ZohoPlanId and
                    // ZohoSubscriptionId pair. Any value above zero, for example 1, rejects the
                    // request with a message naming both ids.
                    long cnt = _soldPlanTransaction.CheckExistingZohoSubscriptionId(input.ZohoPlanId, input.ZohoSubscriptionId);

                    if (cnt > 0)
                    {
                        Logger.Info("AddSoldPlan : A Plan already exists with combination of ZohoPlanId : " + input.ZohoPlanId + " & ZohoSubscriptionId : " + input.ZohoSubscriptionId);
                        throw new ValidationException(ErrorConstants.BadRequest, new[] { "A Plan already exists with combination of ZohoPlanId : " + input.ZohoPlanId + " & ZohoSubscriptionId : " + input.ZohoSubscriptionId });
                    }
                }


                using (var session = UnitOfWorkScope.NewTransaction())
                {
                    // Adding is allowed when the caller acts as itself (ConditionalApiUserId
                    // equals ApiUserId) or when the owner of input.PlanId is ConditionalApiUserId.
                    // Example: ApiUserId 5, ConditionalApiUserId 9 and plan owner 9 is allowed,
                    // but plan owner 7 throws with "Write".
                    var conditionalApiUserId = ConditionalApiUserId;
                    var apiUserId = ApiUserId;
                    var ownerId = _userPermTransaction.GetOwnerIdByPlanId(input.PlanId);
                    SoldPlanDto soldPlan;
                    if (conditionalApiUserId == apiUserId || ownerId == conditionalApiUserId)
                    {
                        // Overwrites any ApiUserId sent by the client, so the stored sale names
                        // the authenticated caller.
                        input.ApiUserId = apiUserId;
                        soldPlan = _soldPlanTransaction.AddSoldPlan(input);
                    }
                    else
                    {
                        throw new UserNotAuthorizedException(string.Format(ValidationMessages.InvalidRights, "Write"));
                    }

                    // Complete is called even when soldPlan.IsSuccess is false, because a refused
                    // sale comes back as a result rather than as an exception.
                    session.Complete();

                    // A refused sale from the transaction layer becomes 400 with the reason, not an
                    // exception.
                    return Request.CreateResponse(soldPlan.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, soldPlan);
                }
            }
            catch (ValidationException)
            {
                throw;
            }
            catch (UserNotAuthorizedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Only Message is carried over, so the original exception type, stack trace and
                // inner exception are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get details of a specific sold plan.
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="UserNotAuthorizedException"></exception>
        /// <exception cref="EntityNotFoundException"></exception>
        [Route("{soldPlanId:int:min(1)}", Name = "GetSoldPlanDetails")]
        [HttpGet]
        public HttpResponseMessage GetSoldPlanDetails(int soldPlanId)
        {
            try
            {

                #region Error Checkin
                // The route constraint min(1) already keeps values of 0 or less from reaching this
                // action through routing. This check covers calls that arrive some other way.
                if (soldPlanId <= 0)
                    throw new ValidationException(ErrorConstants.BadRequest,
                        new[] { validationMessage(() => soldPlanId) });

                #endregion

                int confSoldPlanId;

                // The ApiUserId header value is parsed into confSoldPlanId, which here holds a
                // user id. A positive integer such as "42" gives 42. Anything else, such as "me",
                // "0" or a missing header, falls back to ConditionalApiUserId.
                var apiSoldPlanId = WorkflowUtilities.GetParsedHeaderValue(Request, ParameterConstants.ApiUserId);
                if (!int.TryParse(apiSoldPlanId, out confSoldPlanId) || confSoldPlanId <= 0) //Means word 'me' was used in the url.
                    confSoldPlanId = ConditionalApiUserId;

                // Access is decided for that user and this sold plan before any details are
                // loaded. A false result throws with the InvalidAccess message.
                var soldPlanAccessed = _userPermTransaction.CheckSoldPlanAccess(confSoldPlanId, soldPlanId);
                if (!soldPlanAccessed)
                    throw new UserNotAuthorizedException(validationMessage(null, ErrorConstants.InvalidAccess));

                var planDetails = _soldPlanTransaction.GetSoldPlanDetails(soldPlanId);

                // The body is an object with a single planDetails member wrapping the transaction
                // result.
                var message = new
                {
                    planDetails
                };

                return Request.CreateResponse(HttpStatusCode.OK, message);

            }
            catch (ValidationException)
            {
                throw;
            }
            catch (UserNotAuthorizedException)
            {
                throw;
            }
            catch (EntityNotFoundException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Delete a sold plan.
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="UserNotAuthorizedException"></exception>
        /// <exception cref="EntityNotFoundException"></exception>
        [Route("{soldPlanId:int:min(1)}")]
        [HttpDelete]
        [Audit(ModuleConstants.SoldPlans, AttributesConstants.DeleteSoldPlan, AuditConstants.SoldPlanId, AuditConstants.EmptyString)]
        public HttpResponseMessage DeleteSoldPlan(int soldPlanId)
        {
            // The scope is opened outside the try. An exception rethrown from a catch leaves the
            // using block without reaching Complete.
            using (var session = UnitOfWorkScope.NewTransaction())
            {
                try
                {
                    /*********************************************************************************************************/
                    #region Error Checkin
                    if (soldPlanId <= 0)
                        throw new ValidationException(ErrorConstants.BadRequest,
                            new[] { validationMessage(() => soldPlanId) });

                    // Deleting is allowed when the sold plan's owner is ConditionalApiUserId.
                    // Otherwise CheckSoldPlanAccess must grant it. Because of &&, the access query
                    // runs only when the owner does not match.
                    var conditionalApiUserId = ConditionalApiUserId;
                    var ownerId = _userPermTransaction.GetOwnerIdBySoldPlanId(soldPlanId);

                    // The rights message is filled by text replacement of "{0} " rather than
                    // string.Format, so the template must contain the placeholder followed by a
                    // space.
                    if (ownerId != conditionalApiUserId && !_userPermTransaction.CheckSoldPlanAccess(conditionalApiUserId, soldPlanId))
                        throw new UserNotAuthorizedException(validationMessage(null, ValidationMessages.InvalidRights.Replace("{0} ", "Delete ")));

                    #endregion

                    // The delete is recorded against ApiUserId, the authenticated caller, while
                    // the permission check above used ConditionalApiUserId.
                    var result = _soldPlanTransaction.DeleteSoldPlan(ApiUserId, soldPlanId);

                    session.Complete();

                    // The body is an object with a single result member holding whatever
                    // DeleteSoldPlan returned.
                    var message = new
                    {
                        result
                    };

                    return Request.CreateResponse(HttpStatusCode.OK, message);

                }
                catch (ValidationException)
                {
                    throw;
                }
                catch (UserNotAuthorizedException)
                {
                    throw;
                }
                catch (EntityNotFoundException)
                {
                    throw;
                }
                catch (Exception exception)
                {
                    throw new Exception(exception.Message);
                }
            }
        }

        /// <summary>
        /// Retrieve all sold plans.
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="UserNotAuthorizedException"></exception>
        /// <exception cref="EntityNotFoundException"></exception>
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllSoldPlans([FromUri]SoldPlanSearchDto searchDto)
        {
            try
            {
                // The header fallback works as in GetSoldPlanDetails: a positive integer in the
                // ApiUserId header wins, otherwise ConditionalApiUserId is used.
                int confUserId;
                var apiUser = WorkflowUtilities.GetParsedHeaderValue(Request, ParameterConstants.ApiUserId);
                if (!int.TryParse(apiUser, out confUserId) || confUserId <= 0)//Means word 'me' was used in the url.
                    confUserId = ConditionalApiUserId;

                // These are the permissions of the authenticated caller, not of the user being
                // listed.
                var userPerms = _userPermTransaction.UserPermissions(ApiUserId);

                // With no query parameters the bound DTO can be null, so an empty one is used.
                // OwnerId is always overwritten with confUserId, so a query string cannot select
                // another owner's plans.
                searchDto = searchDto ?? new SoldPlanSearchDto();
                searchDto.OwnerId = confUserId;
                var response = _soldPlanTransaction.GetAllSoldPlans(searchDto);

                // The role is looked up only when none of the caller's permissions has OwnerId
                // equal to confUserId. An empty permission list also counts as none. Only an Admin
                // role gets past that case, and anyone else gets the AccessedOtherUserData message
                // filled with the raw header value and a user id.
                if (userPerms.All(o => o.OwnerId != confUserId))
                {
                    int roleId = _userPermTransaction.GetUserRoleByUserId(ApiUserId);
                    if (roleId != (int)SystemRoles.Admin)
                    {
                        throw new UserNotAuthorizedException(string.Format(validationMessage(null, ErrorConstants.AccessedOtherUserData),
                         WorkflowUtilities.GetParsedHeaderValue(Request, ParameterConstants.ApiUserId),
                         (ApiUserId == ConditionalApiUserId) ? ApiUserId : ConditionalApiUserId));
                    }
                }
                // A null result from the transaction becomes 204 with no body.
                if (response == null)
                {
                    //This means that retrieving sold plan was not successfull.
                    return Request.CreateResponse(HttpStatusCode.NoContent);
                }

                // The 100-second cache header is set only on the 200 path.
                HttpCacheManager.SetCacheControl(Request, TimeSpan.FromSeconds(100));

                return Request.CreateResponse(HttpStatusCode.OK, response);

            }
            catch (ValidationException)
            {
                throw;
            }
            catch (UserNotAuthorizedException)
            {
                throw;
            }
            catch (EntityNotFoundException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Update an existing sold plan.
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <param name="statusDto"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="UserNotAuthorizedException"></exception>
        /// <exception cref="EntityNotFoundException"></exception>
        [HttpPut]
        [Route("{soldPlanId:int:min(1)}")]
        public HttpResponseMessage UpDateSoldPlans(int soldPlanId, SoldPlansIsDisabled statusDto)
        {
            // As in DeleteSoldPlan, an exception thrown inside the try leaves the scope without
            // Complete.
            using (var session = UnitOfWorkScope.NewTransaction())
            {
                try
                {
                    /*********************************************************************************************************/
                    #region Error Checkin
                    if (soldPlanId <= 0)
                        throw new ValidationException(ErrorConstants.BadRequest,
                            new[] { validationMessage(() => soldPlanId) });

                    // Uses the same owner-or-access rule as DeleteSoldPlan, with "Update " put
                    // into the rights message.
                    var conditionalApiUserId = ConditionalApiUserId;
                    var ownerId = _userPermTransaction.GetOwnerIdBySoldPlanId(soldPlanId);

                    if (ownerId != conditionalApiUserId && !_userPermTransaction.CheckSoldPlanAccess(conditionalApiUserId, soldPlanId))
                        throw new UserNotAuthorizedException(validationMessage(null, ValidationMessages.InvalidRights.Replace("{0} ", "Update ")));

                    #endregion

                    // IsDisabled is passed straight through. A false return maps to 400 below.
                    var result = _soldPlanTransaction.UpdateSoldPlan(new SoldPlansIsDisabled
                    {
                        SoldPlanId = soldPlanId,
                        IsDisabled = statusDto.IsDisabled,
                        ApiUserId = ApiUserId
                    }).IsSuccess;

                    // Complete runs whatever IsSuccess was, so a refused update still closes the
                    // scope normally before the 400 is sent.
                    session.Complete();

                    return Request.CreateResponse(result ? HttpStatusCode.OK : HttpStatusCode.BadRequest);

                }
                catch (ValidationException)
                {
                    throw;
                }
                catch (UserNotAuthorizedException)
                {
                    throw;
                }
                catch (EntityNotFoundException)
                {
                    throw;
                }
                catch (Exception exception)
                {
                    throw new Exception(exception.Message);
                }
            }
        }

        /// <summary>
        /// Upgrade sold plan.
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [Route("{soldPlanId:int:min(1)}/switch/{planId:int:min(1)}")]
        [Route("")]
        [ValidateModel]
        [HttpPut]
        [Audit(ModuleConstants.SoldPlans, AttributesConstants.SwitchPlan, AuditConstants.EmptyString, AuditConstants.SoldPlanId)]
        public HttpResponseMessage SwitchPlan(int soldPlanId, int planId)
        {
            // There is no try/catch here, so every exception leaves with its original type. Under
            // the empty route, soldPlanId and planId bind from the query string, as simple types
            // do in Web API. Only soldPlanId is checked here, and planId is passed on as given.
            if (soldPlanId <= 0)
                throw new ValidationException(ErrorConstants.BadRequest,
                    new[] { validationMessage(() => soldPlanId) });

            var conditionalApiUserId = ConditionalApiUserId;
            var ownerId = _userPermTransaction.GetOwnerIdBySoldPlanId(soldPlanId);

            bool isSuccessfull;
            // Uses the same owner-or-access rule as the delete and update endpoints, written in
            // positive form. The switch goes through the same UpdateSoldPlan call as disabling,
            // with Flag set to "switch", SwitchToPlanId holding the target plan and IsDisabled
            // left at its default.
            if (ownerId == conditionalApiUserId || _userPermTransaction.CheckSoldPlanAccess(conditionalApiUserId, soldPlanId))
            {
                // The switch is recorded against ApiUserId, the caller.
                isSuccessfull = _soldPlanTransaction.UpdateSoldPlan(new SoldPlansIsDisabled
                {
                    SoldPlanId = soldPlanId,
                    SwitchToPlanId = planId,
                    Flag = "switch",
                    ApiUserId = ApiUserId
                }).IsSuccess;
            }
            else
            {
                // This is the same "Write" rights message that AddSoldPlan uses when it refuses.
                throw new UserNotAuthorizedException(string.Format(ValidationMessages.InvalidRights, "Write"));
            }

            // A false IsSuccess becomes 400 with no body, and success gives 200 with no body.
            return isSuccessfull ? Request.CreateResponse(HttpStatusCode.OK) : Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Update or Add buying detail to sold plan
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <param name="soldPlanBillingDetail"></param>
        /// <returns></returns>
        [Route("billingdetail/{soldPlanId:int:min(1)}")]
        [HttpPut]
        public HttpResponseMessage UpdateSoldPlanBillingDetails(int soldPlanId, SoldPlanBillingDetailDto soldPlanBillingDetail)
        {
            // Apart from the route constraint, this is the only input check here. The body's own
            // fields are passed to the transaction unchecked.
            if (soldPlanId <= 0)
                throw new ValidationException(ErrorConstants.BadRequest,
                    new[] { validationMessage(() => soldPlanId) });

            // Uses the same owner-or-access rule as SwitchPlan.
            var conditionalApiUserId = ConditionalApiUserId;
            var ownerId = _userPermTransaction.GetOwnerIdBySoldPlanId(soldPlanId);

            bool isSuccessfull;
            if (ownerId == conditionalApiUserId || _userPermTransaction.CheckSoldPlanAccess(conditionalApiUserId, soldPlanId))
            {
                // The route id and the authenticated caller overwrite whatever the body held, so a
                // request body cannot point the update at another sold plan. The received DTO
                // object itself is modified.
                soldPlanBillingDetail.SoldPlanId = soldPlanId;
                soldPlanBillingDetail.ApiUserId = ApiUserId;
                isSuccessfull = _soldPlanTransaction.UpdateSoldPlanBillingDetails(soldPlanBillingDetail).IsSuccess;
            }
            else
            {
                throw new UserNotAuthorizedException(string.Format(ValidationMessages.InvalidRights, "Write"));
            }
            // Unlike the other write endpoints, this one always answers 200, and the transaction's
            // true or false success flag is the response body.
            return Request.CreateResponse(HttpStatusCode.OK, isSuccessfull);
        }

        #endregion
    }
}
