using Newtonsoft.Json;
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

            var response = CallPostMethod(JsonConvert.SerializeObject(invoiceId));
            // ResponseData is turned back into text and parsed again, so the JSON field names must
            // match InvoiceModel's members.
            return JsonConvert.DeserializeObject<InvoiceModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Cancel and charge-back send the same bare id as the details call. Only the route tells
        /// them apart, so a wrong route string acts on the invoice in a different way.
        /// </summary>
        public InvoiceModel CancelInvoice(int invoiceId)
        {
            base.ApiUrl = "invoice/cancel-invoice";

            var response = CallPostMethod(JsonConvert.SerializeObject(invoiceId));
            return JsonConvert.DeserializeObject<InvoiceModel>(response.ResponseData.ToString());

        }

        public InvoiceModel ChargeBackInvoice(int invoiceId)
        {
            base.ApiUrl = "invoice/charge-back-invoice";

            var response = CallPostMethod(JsonConvert.SerializeObject(invoiceId));
            return JsonConvert.DeserializeObject<InvoiceModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The base "invoice" route takes a search model and returns a list, not a single invoice.
        /// </summary>
        public InvoicesListModel GetInvoices(InvoiceSearchModel billingReportSearchModel)
        {
            base.ApiUrl = "invoice";

            var response = CallPostMethod(JsonConvert.SerializeObject(billingReportSearchModel));
            return JsonConvert.DeserializeObject<InvoicesListModel>(response.ResponseData.ToString());

        }

        public ManualInvoiceModel ManualInvoice(ManualInvoiceModel manualInvoiceModel)
        {
            base.ApiUrl = "billing/Invoices/manual";

            var response = CallPostMethod(JsonConvert.SerializeObject(manualInvoiceModel));
            return JsonConvert.DeserializeObject<ManualInvoiceModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Unbilled items and unbilled users share InvoiceSearchModel as their filter but return
        /// different models.
        /// </summary>
        public InvoiceItemsModel GetUnbilledInvoiceItems(InvoiceSearchModel billingReportSearchModel)
        {
            base.ApiUrl = "invoice/unbilled-invoiceitems";

            var response = CallPostMethod(JsonConvert.SerializeObject(billingReportSearchModel));
            return JsonConvert.DeserializeObject<InvoiceItemsModel>(response.ResponseData.ToString());

        }

        public UnbilledUsersModel GetUnbilledUsers(InvoiceSearchModel invoiceitemSearchModel)
        {
            base.ApiUrl = "invoice/get-unbilled-users";

            var response = CallPostMethod(JsonConvert.SerializeObject(invoiceitemSearchModel));
            return JsonConvert.DeserializeObject<UnbilledUsersModel>(response.ResponseData.ToString());

        }
    }


}
