using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("purchased-plans")]
    [ValidateRights]
    public class PurchasedPlanController : BaseController
    {
        private readonly IUserTransaction _userTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ISoldPlanTransaction _soldPlanTransaction;
        private readonly IPurchasedPlanTransaction _purchasedPlanTransaction;
        private readonly IPlanTransaction _planTransaction;
        private readonly IBillingReportTransaction _billingReportTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IBillingConfigTransaction _billingConfigTransaction;
        /// <summary>
        /// Config For Purchased Plan controller
        /// </summary>
        /// <param name="soldPlanTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="emailHelperTransaction"></param>
        /// <param name="purchasedPlanTransaction"></param>
        /// <param name="planTransaction"></param>
        /// <param name="billingReportTransaction"></param>
        /// <param name="invoiceTransaction"></param>
        /// <param name="userTransaction"></param>
        /// <param name="billingConfigTransaction"></param>
        public PurchasedPlanController(ISoldPlanTransaction soldPlanTransaction, IUserPermissionsTransaction userPermTransaction, IEmailHelperTransaction emailHelperTransaction, IPurchasedPlanTransaction purchasedPlanTransaction, IPlanTransaction planTransaction, IBillingReportTransaction billingReportTransaction,IInvoiceTransaction invoiceTransaction, IUserTransaction userTransaction, IBillingConfigTransaction billingConfigTransaction)
        {
            _soldPlanTransaction = soldPlanTransaction;
            _userPermTransaction = userPermTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _purchasedPlanTransaction = purchasedPlanTransaction;
            _planTransaction = planTransaction;
            _billingReportTransaction = billingReportTransaction;
            _invoiceTransaction = invoiceTransaction;
            _userTransaction = userTransaction;
            _billingConfigTransaction = billingConfigTransaction;
        }

        /// <summary>
        /// Get detail of purchased plans: the sold plan with its billing details (its price and
        /// whether it is paid), to its customer and its owner.
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <returns></returns>
        [Route("{soldPlanId:int:min(1)}", Name = "GetPurchasedPlanDetails")]
        [HttpGet]
        public HttpResponseMessage GetPurchasedPlanDetails(int soldPlanId)
        {
            if (!_userPermTransaction.CheckSoldPlanAccess(ConditionalApiUserId, soldPlanId))
                throw new UserNotAuthorizedException(validationMessage(null, ErrorConstants.InvalidAccess));
            var plan = _soldPlanTransaction.GetSoldPlanDetails(soldPlanId);
            if (plan == null)
                throw new EntityNotFoundException(validationMessage(() => soldPlanId));
            return Request.CreateResponse(HttpStatusCode.OK, plan);
        }

        /// <summary>
        /// Get All Plans the caller purchased
        /// </summary>
        /// <param name="purchasedPlan"></param>
        /// <returns></returns>
        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllPurchasedPlans([FromUri] PurchasedPlanSearchDto purchasedPlan)
        {
            purchasedPlan = purchasedPlan ?? new PurchasedPlanSearchDto();
            purchasedPlan.UserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _purchasedPlanTransaction.GetPurchasedPlanDetails(purchasedPlan));
        }

        /// <summary>
        /// The plans the caller may buy: its owner's available plans shown to it.
        /// </summary>
        [Route("plans")]
        [HttpGet]
        public HttpResponseMessage GetPlansToPurchase([FromUri] PlanSearchDto searchDto)
        {
            return Request.CreateResponse(HttpStatusCode.OK, _purchasedPlanTransaction.GetPlansToPurchase(ApiUserId, searchDto ?? new PlanSearchDto()));
        }

        /// <summary>
        /// The caller buys a plan its owner shows it: the plan is sold to the caller, unpaid until
        /// a payment settles it. A plan not shown to the caller, or one the sale refuses, is
        /// answered 400 with the reason.
        /// </summary>
        [HttpPost]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage PurchasePlan(PurchasePlanDto input)
        {
            if (input == null)
                throw new ValidationException(ErrorConstants.BadRequest, new[] { ValidationMessages.GetErrorMessage(() => input, ErrorConstants.Required) });
            input.ApiUserId = ApiUserId;
            if (!_planTransaction.IsPlanVisibletoUser(input.PlanId, input.ApiUserId))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, new SoldPlanDto
                {
                    PlanId = input.PlanId, IsSuccess = false, StatusCode = "PlanNotAvailable", ErrorCode = "PlanNotAvailable",
                    Message = "The plan is not available to you.", ErrorDesc = "The plan is not available to you."
                });
            }

            var soldPlan = _soldPlanTransaction.AddSoldPlan(new SoldPlanDto
            {
                PlanId = input.PlanId,
                UserId = input.ApiUserId,
                Quantity = input.Quantity,
                ApiUserId = input.ApiUserId,
                IsPurchasePlanRequest = true,
                BillingDetails = new SoldPlanBillingDetailDto { RecurringDurationId = input.ItemRecurringDurations }
            });
            return Request.CreateResponse(soldPlan.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, soldPlan);
        }
    }
}
