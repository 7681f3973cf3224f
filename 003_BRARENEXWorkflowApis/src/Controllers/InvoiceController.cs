/*
 * HTTP endpoints under billing/Invoices read, cancel, charge back, list and create invoices and
 * unbilled invoice items. Each one hands the request data to the injected invoice transaction and
 * turns its result into a response. Before each call, user and owner ids in the search or input
 * objects are filled in from the caller. Cancel and charge back share one mapping from their
 * result to 404, 200 or 400.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("billing/Invoices")]
    [ValidateRights]
    public class InvoiceController : BaseController
    {
        private readonly IInvoiceTransaction _invoiceTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IBillingReportTransaction _ibillingReportTransaction;
        private readonly IEmailHelperTransaction emailHelperTransaction;

        public InvoiceController(IInvoiceTransaction invoiceTransaction, IUserPermissionsTransaction userPermTransaction, IUserTransaction userTransaction, IBillingReportTransaction ibillingReportTransaction, IEmailHelperTransaction emailHelperTransaction)
        {
            _invoiceTransaction = invoiceTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _ibillingReportTransaction = ibillingReportTransaction;
            this.emailHelperTransaction = emailHelperTransaction;
        }

        [ValidateModel]
        [HttpGet]
        [Route("{invoiceId:int:min(1)}")]
        public HttpResponseMessage GetInvoiceDetails(int invoiceId)
        {
            // The route constraint min(1) keeps ids of 0 or below from reaching this action. A
            // null detail means there is no invoice with that id, and it is answered 404 with no
            // body.
            var invoice = _invoiceTransaction.GetInvoiceDetail(invoiceId);
            return invoice == null
                ? Request.CreateResponse(HttpStatusCode.NotFound)
                : Request.CreateResponse(HttpStatusCode.OK, invoice);
        }

        /// <summary>
        /// Cancels an invoice that nothing has been paid on (400 with the reason otherwise).
        /// </summary>
        [HttpPut]
        [Route("{invoiceId:int:min(1)}/cancel")]
        public HttpResponseMessage CancelInvoice(int invoiceId)
        {
            return InvoiceResponse(_invoiceTransaction.CancelInvoice(invoiceId, ApiUserId));
        }

        /// <summary>
        /// Charges back a paid or partly paid invoice (400 with the reason otherwise).
        /// </summary>
        [HttpPut]
        [Route("{invoiceId:int:min(1)}/charge-back")]
        public HttpResponseMessage ChargeBackInvoice(int invoiceId)
        {
            return InvoiceResponse(_invoiceTransaction.ChargeBackInvoice(invoiceId, ApiUserId));
        }

        /// <summary>
        /// Maps a cancel or charge-back result. Null means the invoice was not found (404);
        /// otherwise IsSuccess picks 200 or 400. The DTO is sent either way, so a refused request
        /// still carries its reason.
        /// </summary>
        private HttpResponseMessage InvoiceResponse(InvoiceDto invoice)
        {
            if (invoice == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            return Request.CreateResponse(invoice.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, invoice);
        }

        [ValidateModel]
        [HttpGet]
        [Route("unbilledinvoiceItems")]
        public HttpResponseMessage GetUserUnbilledInvoiceItems([FromUri] InvoiceItemSearchDto invoiceItemSearchDto)
        {
            // with no user given, the caller's own unbilled items
            invoiceItemSearchDto = invoiceItemSearchDto ?? new InvoiceItemSearchDto();
            // UserId 0 counts as not given. Any other value, including another user's id, is
            // passed through unchanged.
            if (invoiceItemSearchDto.UserId == 0)
            {
                invoiceItemSearchDto.UserId = ApiUserId;
            }
            return Request.CreateResponse(HttpStatusCode.OK, _invoiceTransaction.GetUserUnbilledInvoiceItems(invoiceItemSearchDto));
        }

        [Route("unbilled-users")]
        [HttpGet]
        public HttpResponseMessage GetUnbilledUser([FromUri] InvoiceItemSearchDto searchParams)
        {
            // the users the caller (as their owner) has not billed yet
            searchParams = searchParams ?? new InvoiceItemSearchDto();
            // UserId is always overwritten here, so a client-supplied value is ignored and the
            // field carries the owner id into the search.
            searchParams.UserId = GetUserOwnerId();
            return Request.CreateResponse(HttpStatusCode.OK, _invoiceTransaction.GetUnbilledUsers(searchParams));
        }

        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage Invoices([FromUri] InvoiceSearchDto searchDto)
        {
            // Flag "my": the invoices the caller was billed; otherwise those the caller (as owner) issued, to one
            // user when UserId names one
            searchDto = searchDto ?? new InvoiceSearchDto();
            // The comparison is exact and case-sensitive, so "My" or a null Flag falls to the
            // owner branch. Zeroing OwnerId clears any owner the client sent.
            if (searchDto.Flag == "my")
            {
                searchDto.UserId = ApiUserId;
                searchDto.OwnerId = 0;
            }
            else
            {
                searchDto.OwnerId = GetUserOwnerId();
            }
            return Request.CreateResponse(HttpStatusCode.OK, _invoiceTransaction.GetInvoices(searchDto));
        }

        [HttpPost]
        [Route("manual")]
        public HttpResponseMessage ManualInvoice(ManualInvoiceDto inputInvoiceDto)
        {
            // Owner and acting user come from the caller and overwrite whatever the body held. A
            // successful creation is answered 201, and a failed one is answered 400 with the DTO
            // and its reason.
            inputInvoiceDto.OwnerId = GetUserOwnerId();
            inputInvoiceDto.ApiUserId = ApiUserId;
            var invoice = _invoiceTransaction.ManualInvoice(inputInvoiceDto);
            return Request.CreateResponse(invoice.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, invoice);
        }

        [HttpPut]
        [Route("generatetodayinvoices")]
        [ValidateModel]
        public HttpResponseMessage GenerateTodayInvoice(InvoiceSearchDto invoiceSearchDto)
        {
            // the periods of the caller's sold plans that fell due become unbilled items, then each of the
            // caller's users gets an invoice of its unbilled items
            var ownerId = GetUserOwnerId();
            // Items must be generated first, because GenerateTodayInvoices bills the unbilled
            // items. Swapping the two calls would leave the items generated here out of the
            // invoices made by this request.
            var items = _invoiceTransaction.GenerateRecurringInvoiceItems(ownerId);
            var invoices = _invoiceTransaction.GenerateTodayInvoices(ownerId);
            // Both results go back together in one anonymous object, answered 200 whatever the two
            // calls returned.
            return Request.CreateResponse(HttpStatusCode.OK, new { InvoiceItems = items, Invoices = invoices });
        }
    }
}
