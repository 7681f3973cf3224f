using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Payments;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// ValidateRights is applied to the whole controller. Actions marked AllowDefaulter or
    /// AllowAnonymous relax this only as far as those filters allow.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("billing/payments")]
    public class PaymentController : BaseController
    {
        #region Private Variable

        /// <summary>
        /// The transaction dependencies are readonly and assigned once in the constructor. Because
        /// nothing assigns them again, a single controller instance keeps the same set of services.
        /// </summary>
        private readonly IPaymentTransaction _paymentTransaction;

        private readonly IUserPermissionsTransaction _userPermTransaction;

        private readonly IUserTransaction _userTransaction;

        private readonly IBillingReportTransaction _billingReportTransaction;

        private readonly IBillingConfigTransaction _billingConfigTransaction;

        private readonly IEmailHelperTransaction _emailHelperTransaction;

        private readonly ICurrencyTransaction _currencyTransaction;

        #endregion

        #region Constructor

        /// <summary>
        /// construct the controller with transaction dependencies
        /// </summary>
        public PaymentController(IPaymentTransaction paymentTransaction,
                                 IUserPermissionsTransaction userPermTransaction,
                                 IUserTransaction userTransaction,
                                 IBillingReportTransaction biilBillingReportTransaction,
                                 IEmailHelperTransaction emailHelperTransaction,
                                 IBillingConfigTransaction billingConfigTransaction,
                                 ICurrencyTransaction currencyTransaction)
        {
            _paymentTransaction = paymentTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            // The constructor takes the billing report transaction before the email and billing
            // config transactions, so the parameter order differs from the field order. When the
            // container resolves by type this has no effect, but a manual call must follow the
            // parameter order.
            _billingReportTransaction = biilBillingReportTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _billingConfigTransaction = billingConfigTransaction;
            _currencyTransaction = currencyTransaction;
        }

        #endregion

        #region Add Payement

        /// <summary>
        /// This function is used to add the payment against an invoice.
        /// 
        /// It does the folowing:
        /// 1. First it validates the invoice id and if not valid it returns error.
        /// 2. It validates the actual amount against the invoice's total price and if not payed in full it returns error.
        /// 3. If the transaction ID is invalid or wrong it returns error.
        /// 
        /// After above mentioned step the payment is added to the database and following steps will be perfromed.
        /// 1. The invoice will be marked as settled.
        /// 2. The latest register payment will be marked as current and will be activated against the invoice.
        /// 3. The client will resume his payment as previous so the sunscription will not be altered and will remain as before.
        /// </summary>
        /// <param name="paymentDto">Payment properties and invoice id.</param>
        /// <returns>Http response message.</returns>
        [Route("")]
        [AllowDefaulter]
        [HttpPost]
        public HttpResponseMessage Payment(PaymentDto paymentDto)
        {
            // AllowDefaulter keeps this action reachable for a defaulting client, who has to be
            // able to pay an invoice to clear the default. A declined card is answered 400 with the
            // gateway's code and text.
            paymentDto.ApiUserId = ApiUserId;
            if (paymentDto.UserId == 0)
            {
                paymentDto.UserId = ApiUserId;
            }
            var response = _paymentTransaction.PayNow(paymentDto);
            return Request.CreateResponse(response.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, response);
        }

        #endregion

        #region Payment Response

        /// <summary>
        /// This is the only action with AllowAnonymous, which lets an unauthenticated caller such
        /// as a gateway post back here. Any check on who the caller is has to happen inside the
        /// action.
        /// </summary>
        [Route("payment-response")]
        [HttpPost]
        [AllowDefaulter]
        [AllowAnonymous]
        public HttpResponseMessage PaymentResponse(PaymentResponseDto paymentResponseDto)
        {
            // the reply must answer a request this back end sent (its transaction id), which the
            // transaction checks
            var status = _paymentTransaction.PaymentResponse(paymentResponseDto.Parameters, paymentResponseDto.ResponseData);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        #endregion

        #region Get Payment List

        /// <summary>
        /// Get all payments.
        /// </summary>
        [HttpGet]
        [Route("all-payments")]
        [ValidateModel]
        public HttpResponseMessage GetAllPayments([FromUri]PaymentsSearchDto searchDto)
        {
            // ValidateModel checks the search DTO, bound from the query string, before the body
            // runs. With no user given, the caller's payments (and its users' with
            // IncludeUsersPayments).
            searchDto = searchDto ?? new PaymentsSearchDto();
            if (searchDto.UserId == 0)
            {
                searchDto.UserId = ApiUserId;
            }
            return Request.CreateResponse(HttpStatusCode.OK, _paymentTransaction.GetAllPayments(searchDto));
        }

        #endregion

        #region Get Payment details

        /// <summary>
        /// Get payment details from id.
        /// </summary>
        [HttpGet]
        [AllowDefaulter]
        [Route("{paymentId:int:min(1)}", Name = "GetPaymentDetails")]
        public HttpResponseMessage GetPaymentDetails(int paymentId)
        {
            // The route constraint int:min(1) means that zero, a negative id or a non-numeric id
            // never reaches this action, so routing rejects them first.
            var payment = _paymentTransaction.GetPaymentDetails(paymentId);
            return payment == null
                ? Request.CreateResponse(HttpStatusCode.NotFound)
                : Request.CreateResponse(HttpStatusCode.OK, payment);
        }

        #endregion

        #region Register Payment

        /// <summary>
        /// This is a custom api to register payment in which this functions add 
        /// the payment against an invoice and update the subscription against this invoice.
        /// </summary>
        /// <param name="registerpaymentDto"></param>
        /// <returns></returns>
        [Route("registerpayment")]
        [AllowDefaulter]
        [HttpPost]
        public HttpResponseMessage RegisterPayment(RegisterPaymentsDto registerpaymentDto)
        {
            // Like Payment, this action is marked AllowDefaulter, so it stays open to a defaulting
            // client.
            registerpaymentDto.ApiUserId = ApiUserId;
            var payment = _paymentTransaction.RegisterPayment(registerpaymentDto);
            return Request.CreateResponse(payment.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, payment);
        }

        #endregion

    }
}
