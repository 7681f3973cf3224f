/*
 * Declares payment operations: starting a payment, handling a payment response, searching and
 * registering payments, adjusting invoice items for a user, and reading one payment.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Payments;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IPaymentTransaction
    {
        PaymentResponseDto PayNow(PaymentDto paymentDto);
        /// <summary>
        /// The response arrives as a list of string key-value pairs together with the raw response
        /// string.
        /// </summary>
        StatusDto PaymentResponse(IList<KeyValuePair<string, string>> arrayList, string responsedata);
        PaymentsDto GetAllPayments(PaymentsSearchDto payment);
        RegisterPaymentsDto RegisterPayment(RegisterPaymentsDto registerpaymentDto);
        StatusDto AdjustInvoiceItems(int userId, int modifiedBy);
        PaymentDto GetPaymentDetails(int paymentId);
    }
}
