using fastJSON;
using fastJSON.Extension;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Invoice;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;
using BRARENEX.Web.Common.Helpers;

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
    
        #region Manual invoices (IaaS)

        /// <summary>
        /// The sales commissions on a service (the back end's "commissions" of the invoices); none
        /// when it keeps none.
        /// </summary>
        public System.Collections.Generic.List<CommissionDetailsDto> GetCommissionDetails(int serviceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/commissions").AddParameter("serviceId", serviceId);
            var answer = SendStatus<CommissionsModel>(System.Net.Http.HttpMethod.Get, url);
            return answer.Commissions ?? new System.Collections.Generic.List<CommissionDetailsDto>();
        }

        /// <summary>
        /// The number of the contract's invoice, in the back end's form ("#BRARENEX-" and the id).
        /// </summary>
        public string GenerateInvoiceId(int contractId, string accessToken)
        {
            return "#BRARENEX-" + contractId;
        }

        /// <summary>
        /// Adds the invoice with its items as a manual invoice of the user; the invoice with its new
        /// id, or a ServiceException with the back end's reason.
        /// </summary>
        public CreateInvoiceDto AddInvoiceItem(System.Collections.Generic.List<InvoiceItemDto> items, CreateInvoiceDto invoice, string accessToken, string roleCode)
        {
            var manualInvoice = new
            {
                invoice.UserId,
                InvoiceAmount = System.Linq.Enumerable.Sum(items, item => item.TotalPrice),
                Description = invoice.InvoiceNumber,
                InvoiceDate = invoice.InvoiceDate ?? System.DateTime.Now,
                AddedBy = invoice.CreatedBy,
                ItemDetail = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(items, item => new
                {
                    ItemName = item.Note,
                    FromDate = item.SubscriptionDate ?? System.DateTime.Now,
                    ToDate = item.SubscriptionDate ?? System.DateTime.Now,
                    ItemPrice = item.TotalPrice.ToString(System.Globalization.CultureInfo.InvariantCulture)
                }))
            };
            var added = SendStatus<CreateInvoiceDto>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, Invoices + "/manual"), manualInvoice);
            if (!added.IsSuccess)
            {
                System.Net.HttpStatusCode code;
                throw new ServiceException(System.Enum.TryParse(added.ErrorCode, out code) ? (int)code : 500, added.ErrorDesc ?? added.ErrorCode);
            }
            return added;
        }

        #endregion
    }


}
