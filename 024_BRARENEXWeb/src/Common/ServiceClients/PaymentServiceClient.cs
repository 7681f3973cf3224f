using BRARENEX.Web.Models.Payment;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// All payment calls return null, including the pay and register calls, so callers cannot tell
    /// success from failure through the result.
    /// </summary>
    public class PaymentServiceClient : ServiceClientBase
    {
        public PaymentModel GetPaymentDetails(int paymentId)
        {
            return null;
        }

        public PaymentResponseModel PayNow(PaymentModel paymentConfigModel)
        {
            return null;
        }

        public PaymentResponseModel RegisterPayment(RegisterPaymentModel registerPaymentModel)
        {
            return null;
        }

        /// <summary>
        /// Internal, so only code in this assembly can confirm a manual payment; it returns null
        /// for every response passed in.
        /// </summary>
        internal StatusModel ConfirmManualPayment(PaymentResponseModel paymentResponseModel)
        {
            return null;
        }

        public PaymentsModel GetAllPayments(PaymentSearchModel payment)
        {
            return null;
        }
    }
}
