/*
 * Serves the sold add-ons of sold plans over HTTP: selling, listing, reading, updating and
 * deleting them. Selling, updating and deleting first work out the sold plan, taken from the
 * request body when selling and looked up through SoldPlanOf otherwise, and pass it to CheckOwner.
 * Reading checks access to that sold plan instead. Each change goes to the add-ons transaction,
 * and its IsSuccess picks the success status or 400, with the result as the body either way.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action here sits under the sold-addons prefix and also passes the class-wide
    /// ValidateRights filter.
    /// </summary>
    [RoutePrefix("sold-addons")]
    [ValidateRights]
    public class AddOnsController : BaseController
    {
        /// <summary>
        /// Does the add-on work itself, and is also read by SoldPlanOf to find the sold plan an
        /// add-on belongs to.
        /// </summary>
        private readonly IAddOnsTransaction _addonsTransaction;
        /// <summary>
        /// Answers the owner and sold-plan access questions the checks below ask.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ISoldPlanTransaction _soldPlanTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly ICResourceTransaction _cresourceTransaction;
        private readonly IResourceTransaction _resourceTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;
        private readonly IBillingReportTransaction _billBillingReportTransaction;

        public AddOnsController(IAddOnsTransaction addonsTransaction, IUserPermissionsTransaction userPermTransaction,
            ISoldPlanTransaction soldPlanTransaction, IUserTransaction userTransaction,
            IEmailHelperTransaction emailHelperTransaction, ICResourceTransaction cresourceTransaction, IResourceTransaction resourceTransaction, IInvoiceTransaction invoiceTransaction, IBillingReportTransaction biilBillingReportTransaction)
        {
            _addonsTransaction = addonsTransaction;
            _userPermTransaction = userPermTransaction;
            _soldPlanTransaction = soldPlanTransaction;
            _userTransaction = userTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _cresourceTransaction = cresourceTransaction;
            _resourceTransaction = resourceTransaction;
            _invoiceTransaction = invoiceTransaction;
            _billBillingReportTransaction = biilBillingReportTransaction;
        }

        /// <summary>
        /// Sells add-ons on a sold plan; only the sold plan's owner (or the host) sells on it. A
        /// refused sale (a missing resource, the owner holding too little) is answered 400 with
        /// its reason.
        /// </summary>
        [HttpPost]
        [Audit("AddOns", "SellAddOn", "", "planId")]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage SellAddOn(SellAddonDto input)
        {
            // This null check must come before CheckOwner, which reads input.SoldPlanId.
            if (input == null)
                throw new ValidationException(ErrorConstants.BadRequest, new[] { ValidationMessages.GetErrorMessage(() => input, ErrorConstants.Required) });
            CheckOwner(input.SoldPlanId, "Write");
            // Set after the owner check, so any ApiUserId bound from the body is replaced by the
            // caller's.
            input.ApiUserId = ApiUserId;
            var soldAddOn = _addonsTransaction.SellAddon(input);
            // A refused sale still returns the transaction result, so a 400 carries its reason.
            return Request.CreateResponse(soldAddOn.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, soldAddOn);
        }

        /// <summary>
        /// The add-ons sold on the caller's sold plans (on all of them for the host).
        /// </summary>
        [HttpGet]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage GetAllSoldAddOns([FromUri] SellAddonSearchDto searchDto)
        {
            // A request with no query string binds a null DTO, so an empty one is made before
            // OwnerId is set.
            searchDto = searchDto ?? new SellAddonSearchDto();
            // Any OwnerId in the query string is replaced, so a caller can't ask for another
            // owner's add-ons.
            searchDto.OwnerId = ConditionalApiUserId;
            return WrapHttpResponse(searchDto, _addonsTransaction.GetAllAddons);
        }

        [HttpDelete]
        [Route("{soldAddOnId:int:min(1)}")]
        [Audit("AddOns", "DeleteSoldAddon", "soldAddOnId", "")]
        public HttpResponseMessage DeleteSoldAddon(int soldAddOnId)
        {
            // SoldPlanOf throws EntityNotFoundException for an unknown id before any rights check,
            // and a refused delete is answered 400.
            CheckOwner(SoldPlanOf(soldAddOnId), "Delete");
            var result = _addonsTransaction.DeleteAddon(soldAddOnId, ApiUserId);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// The sold add-on, to its sold plan's owner and customer.
        /// </summary>
        [Route("{soldAddOnId:int:min(1)}", Name = "GetSoldAddonDetails")]
        [HttpGet]
        public HttpResponseMessage GetSoldAddonDetails(int soldAddOnId)
        {
            // Uses CheckSoldPlanAccess rather than CheckOwner, so access is decided per sold plan.
            // The add-on is loaded once here to find its plan, then again for the response.
            if (!_userPermTransaction.CheckSoldPlanAccess(ConditionalApiUserId, SoldPlanOf(soldAddOnId)))
                throw new UserNotAuthorizedException(validationMessage(null, ErrorConstants.InvalidAccess));
            return WrapHttpResponse(soldAddOnId, _addonsTransaction.GetSoldAddonDetails);
        }

        [HttpPut]
        [Route("{soldAddOnId:int:min(1)}")]
        [Audit("AddOns", "UpdateSoldAddon", "solpdplanid", "")]
        [ValidateModel]
        public HttpResponseMessage UpdateSoldAddOn(int soldAddOnId, AddUpdateSoldAddOnDto input)
        {
            // The owner check runs before the body is touched, and a missing body then becomes an
            // empty DTO.
            CheckOwner(SoldPlanOf(soldAddOnId), "Update");
            input = input ?? new AddUpdateSoldAddOnDto();
            // The route id wins over any SoldAddOnId sent in the body.
            input.SoldAddOnId = soldAddOnId;
            input.ApiUserId = ApiUserId;
            var result = _addonsTransaction.UpdateSoldAddOn(input);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        #region Helpers

        /// <summary>
        /// The sold plan a sold add-on is sold on (0 when there is no such add-on).
        /// </summary>
        private int SoldPlanOf(int soldAddOnId)
        {
            // A null result here is the only case treated as a missing add-on.
            var soldAddOn = _addonsTransaction.GetSoldAddonDetails(soldAddOnId);
            if (soldAddOn == null)
                throw new EntityNotFoundException(validationMessage(() => soldAddOnId));
            return soldAddOn.SoldPlanId;
        }

        /// <summary>
        /// Refuses the caller who is neither the host nor the sold plan's owner.
        /// </summary>
        private void CheckOwner(int soldPlanId, string right)
        {
            var conditionalApiUserId = ConditionalApiUserId;
            // A zero ConditionalApiUserId skips the owner lookup, so every right passes. For
            // caller 7 on a plan owned by 9, 9 != 7 throws, with the right, such as "Delete",
            // formatted into the message.
            if (conditionalApiUserId != 0 && _userPermTransaction.GetOwnerIdBySoldPlanId(soldPlanId) != conditionalApiUserId)
                throw new UserNotAuthorizedException(string.Format(ValidationMessages.InvalidRights, right));
        }

        #endregion
    }
}
