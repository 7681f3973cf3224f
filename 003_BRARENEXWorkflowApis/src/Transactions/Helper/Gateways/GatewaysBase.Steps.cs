using BRARENEX.Workflow.Apis.Models.Payments;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Gateways
{
    /// <summary>
    /// The steps of a request that each gateway does its own way.
    /// </summary>
    public abstract partial class GatewaysBase
    {
        /// <summary>
        /// Clears what a previous refund left on this gateway object, before a request is built.
        /// </summary>
        protected abstract void InitializeRefund();

        /// <summary>
        /// The request's fields as the gateway's form text ("key=value" pairs joined by '&amp;',
        /// values URL-encoded).
        /// </summary>
        protected abstract string Package(PaymentDto paymentDto);
    }
}
