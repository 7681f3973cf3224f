using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Payment;
using BRARENEX.Web.Models.Shared;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Payments on the back end's billing/payments routes. The pay and register calls answer IsSuccess from the
    /// back end's status, so callers can tell a declined card or a refused amount (ErrorDesc) from a payment made.
    /// </summary>
    public class PaymentServiceClient : ServiceClientBase
    {
        private const string Payments = "billing/payments";

        public PaymentModel GetPaymentDetails(int paymentId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Payments + "/{paymentId}").AddParameter("paymentId", paymentId);
            return HttpRequestHelper<PaymentModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Pays with a card through the model's gateway.
        /// </summary>
        public PaymentResponseModel PayNow(PaymentModel paymentConfigModel)
        {
            return SendStatus<PaymentResponseModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, Payments), paymentConfigModel);
        }

        public PaymentResponseModel RegisterPayment(RegisterPaymentModel registerPaymentModel)
        {
            return SendStatus<PaymentResponseModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, Payments + "/registerpayment"), registerPaymentModel);
        }

        /// <summary>
        /// Internal, so only code in this assembly can confirm a payment made at an HTML gateway: it hands the
        /// gateway's reply on to the back end.
        /// </summary>
        internal StatusModel ConfirmManualPayment(PaymentResponseModel paymentResponseModel)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, Payments + "/payment-response"), paymentResponseModel);
        }

        /// <summary>
        /// The payments of the search's user (the signed-in user when none), with its users' when
        /// IncludeUsersPayments is set, and the cards the gateways declined.
        /// </summary>
        public PaymentsModel GetAllPayments(PaymentSearchModel payment)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Payments + "/all-payments");
            return HttpRequestHelper<PaymentsModel, PaymentSearchModel>.Instance.Urlsetting(url, payment)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
