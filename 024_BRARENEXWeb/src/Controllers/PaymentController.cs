using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.Payment;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Payments through the back end's billing/payments routes: paying by card through a gateway, registering a
    /// payment made by hand (cash, cheque, bank transfer) for a user, and the payment history.
    /// </summary>
    [System.Web.Mvc.SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PaymentController : BaseController
    {
        #region Intialize Service Clients
        readonly UsersServiceClient _userService = new UsersServiceClient();
        readonly PaymentServiceClient _paymentService = new PaymentServiceClient();
        readonly BillingConfigServiceClient _billingConfigService = new BillingConfigServiceClient();
        readonly ReportServiceClient _reportService = new ReportServiceClient();
        readonly GatewayServiceClient _gatewayService = new GatewayServiceClient();
        #endregion

        #region Payment Process Controllers
        public ActionResult Index()
        {
            return RedirectToAction("MyPayments");
        }

        /// <summary>
        /// Paying by card: for the user given (the signed-in user when none), through one of the gateways.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PaymentForm(int userId = 0)
        {
            return PaymentFormView(new PaymentModel { UserId = userId > 0 ? userId : UserContext.UserId });
        }

        /// <summary>
        /// Pays by card; a card the gateway declines is shown on the form with the gateway's reason.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult MakePayment(PaymentModel model)
        {
            if (ModelState.IsValid)
            {
                var response = _paymentService.PayNow(model);
                if (response != null && response.IsSuccess)
                {
                    TempData["PaymentStatus"] = Localizer.T("billing", "PaymentReceived");
                    return RedirectToAction("MyPayments");
                }
                ModelState.AddModelError("CreditCardNo", response == null ? Localizer.T("billing", "NotDone") : response.ErrorDesc ?? response.ErrorCode);
            }
            return PaymentFormView(model);
        }

        #endregion

        #region List Payments

        /// <summary>
        /// The signed-in user's payments, with its users' (as their owner), and the cards declined.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult MyPayments(PaymentSearchModel paymentSearchModel)
        {
            ViewBag.StatusMessage = TempData["PaymentStatus"];
            return View(paymentSearchModel ?? new PaymentSearchModel());
        }

        public PartialViewResult ListMyPayments(PaymentSearchModel paymentSearchModel)
        {
            paymentSearchModel.UserId = paymentSearchModel.UserId > 0 ? paymentSearchModel.UserId : UserContext.UserId;
            paymentSearchModel.IncludeUsersPayments = true;
            var payments = _paymentService.GetAllPayments(paymentSearchModel) ?? new PaymentsModel();
            payments.Payments = payments.Payments ?? new List<PaymentModel>();
            return PartialView("_ListPayments", payments);
        }
        #endregion

        #region Register Payment

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult RegisterPayment(int userId)
        {
            return View(new RegisterPaymentModel { UserId = userId, PaymentTypeId = 1 });
        }

        /// <summary>
        /// Registers a payment made by hand; it pays the user's invoices, oldest first. An amount the back end
        /// refuses is shown on the form with its reason.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult RegisterPayment(RegisterPaymentModel model)
        {
            if (ModelState.IsValid)
            {
                var response = _paymentService.RegisterPayment(model);
                if (response != null && response.IsSuccess)
                {
                    TempData["PaymentStatus"] = Localizer.T("billing", "PaymentRegistered");
                    return RedirectToAction("MyPayments");
                }
                ModelState.AddModelError("AmountToPay", response == null ? Localizer.T("billing", "NotDone") : response.ErrorDesc ?? response.ErrorCode);
            }
            return View(model);
        }

        #endregion

        #region Payment Details

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetPaymentDetails(PaymentSearchModel paymentSearch)
        {
            var model = _paymentService.GetPaymentDetails(paymentSearch.PaymentId);
            if (model == null)
            {
                throw new System.Web.HttpException(404, "The payment you are looking for is not available.");
            }
            return View("PaymentDetails", model);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The card form with the gateways that are activated.
        /// </summary>
        private ActionResult PaymentFormView(PaymentModel model)
        {
            var gateways = _gatewayService.GetAllGateways(new GatewaySearchModel());
            ViewBag.Gateways = (gateways == null || gateways.Gateways == null ? new List<GatewayModel>() : gateways.Gateways.Where(g => g.IsActivated).ToList());
            return View("PaymentForm", model);
        }

        #endregion
    }
}
