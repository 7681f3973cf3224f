namespace BRARENEX.Web.Models.Payment
{
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.ServiceClients;

    /// <summary>
    /// What the payment pages show of a payment: its gateway transaction and the name of how it was paid.
    /// </summary>
    public static class PaymentHelper
    {
        /// <summary>
        /// The gateway's transaction of the payment, as the back end keeps it; empty when there is none.
        /// </summary>
        public static string GetTransactionKeyByPaymentId(int paymentId)
        {
            var payment = new PaymentServiceClient().GetPaymentDetails(paymentId);
            return payment == null ? string.Empty : payment.TransactionKey ?? string.Empty;
        }

        /// <summary>
        /// The caption of a way of paying (the back end's Cash, Cheque, BankTransfer, CreditCard, ChargeBack);
        /// empty for none.
        /// </summary>
        public static string GetPaymentProcessName(string paymentTypeName)
        {
            return string.IsNullOrEmpty(paymentTypeName) ? string.Empty : Localizer.T("billing", paymentTypeName);
        }
    }
}
