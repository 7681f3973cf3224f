using fastJSON;
using fastJSON.Extension;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Invoice;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Invoices on the back end's billing/Invoices routes; each method names its route before it calls, so the
    /// route is fixed before every call rather than kept from an earlier method on the same instance.
    /// </summary>
    public class InvoicesServiceClient : ServiceClientBase
    {
        private const string Invoices = "billing/Invoices";

        public InvoiceModel GetInvoiceDetails(int invoiceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/{invoiceId}").AddParameter("invoiceId", invoiceId);
            return HttpRequestHelper<InvoiceModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Cancel and charge-back name the invoice in the route alone; the back end refuses (IsSuccess false, its
        /// reason in ErrorDesc) an invoice it can't cancel or charge back.
        /// </summary>
        public InvoiceModel CancelInvoice(int invoiceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/{invoiceId}/cancel").AddParameter("invoiceId", invoiceId);
            return SendStatus<InvoiceModel>(System.Net.Http.HttpMethod.Put, url);
        }

        public InvoiceModel ChargeBackInvoice(int invoiceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/{invoiceId}/charge-back").AddParameter("invoiceId", invoiceId);
            return SendStatus<InvoiceModel>(System.Net.Http.HttpMethod.Put, url);
        }

        /// <summary>
        /// The base route takes a search model (as the query of a GET) and returns a list, not a single invoice:
        /// the invoices the signed-in user issued, or with Flag "my" those it was billed.
        /// </summary>
        public InvoicesListModel GetInvoices(InvoiceSearchModel billingReportSearchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices);
            return HttpRequestHelper<InvoicesListModel, InvoiceSearchModel>.Instance.Urlsetting(url, billingReportSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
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
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/unbilledinvoiceItems");
            return HttpRequestHelper<InvoiceItemsModel, InvoiceSearchModel>.Instance.Urlsetting(url, billingReportSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public UnbilledUsersModel GetUnbilledUsers(InvoiceSearchModel invoiceitemSearchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/unbilled-users");
            return HttpRequestHelper<UnbilledUsersModel, InvoiceSearchModel>.Instance.Urlsetting(url, invoiceitemSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The due periods of the signed-in owner's sold plans become unbilled items, and each of its users gets
        /// today's invoice of its unbilled items.
        /// </summary>
        public Models.Shared.StatusModel GenerateTodayInvoices()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/generatetodayinvoices");
            return SendStatus<Models.Shared.StatusModel>(System.Net.Http.HttpMethod.Put, url, new InvoiceSearchModel());
        }
    }


}
