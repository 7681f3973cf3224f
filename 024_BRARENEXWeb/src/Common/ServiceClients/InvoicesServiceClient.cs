using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.Invoice;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each method sets ApiUrl and then posts, so the route is fixed before every call rather than
    /// kept from an earlier method on the same instance.
    /// </summary>
    public class InvoicesServiceClient : ServiceClientBase
    {
        public InvoiceModel GetInvoiceDetails(int invoiceId)
        {
            // The body is only the serialized invoice id; the route alone decides what the service
            // does with it.
            base.ApiUrl = "invoice/invoice-details";

            var response = CallPostMethod(invoiceId.SerializeToString());
            // ResponseData is turned back into text and parsed again, so the JSON field names must
            // match InvoiceModel's members.
            return fastJSON.JSON.ToObject<InvoiceModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Cancel and charge-back send the same bare id as the details call. Only the route tells
        /// them apart, so a wrong route string acts on the invoice in a different way.
        /// </summary>
        public InvoiceModel CancelInvoice(int invoiceId)
        {
            base.ApiUrl = "invoice/cancel-invoice";

            var response = CallPostMethod(invoiceId.SerializeToString());
            return fastJSON.JSON.ToObject<InvoiceModel>(response.ResponseData.ToString());

        }

        public InvoiceModel ChargeBackInvoice(int invoiceId)
        {
            base.ApiUrl = "invoice/charge-back-invoice";

            var response = CallPostMethod(invoiceId.SerializeToString());
            return fastJSON.JSON.ToObject<InvoiceModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The base "invoice" route takes a search model and returns a list, not a single invoice.
        /// </summary>
        public InvoicesListModel GetInvoices(InvoiceSearchModel billingReportSearchModel)
        {
            base.ApiUrl = "invoice";

            var response = CallPostMethod(billingReportSearchModel.SerializeToString());
            return fastJSON.JSON.ToObject<InvoicesListModel>(response.ResponseData.ToString());

        }

        public ManualInvoiceModel ManualInvoice(ManualInvoiceModel manualInvoiceModel)
        {
            base.ApiUrl = "billing/Invoices/manual";

            var response = CallPostMethod(manualInvoiceModel.SerializeToString());
            return fastJSON.JSON.ToObject<ManualInvoiceModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Unbilled items and unbilled users share InvoiceSearchModel as their filter but return
        /// different models.
        /// </summary>
        public InvoiceItemsModel GetUnbilledInvoiceItems(InvoiceSearchModel billingReportSearchModel)
        {
            base.ApiUrl = "invoice/unbilled-invoiceitems";

            var response = CallPostMethod(billingReportSearchModel.SerializeToString());
            return fastJSON.JSON.ToObject<InvoiceItemsModel>(response.ResponseData.ToString());

        }

        public UnbilledUsersModel GetUnbilledUsers(InvoiceSearchModel invoiceitemSearchModel)
        {
            base.ApiUrl = "invoice/get-unbilled-users";

            var response = CallPostMethod(invoiceitemSearchModel.SerializeToString());
            return fastJSON.JSON.ToObject<UnbilledUsersModel>(response.ResponseData.ToString());

        }
    }


}
