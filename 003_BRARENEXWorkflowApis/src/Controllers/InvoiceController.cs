using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action here inherits the class-level ValidateRights filter, so an action added to this
    /// controller gets it too.
    /// </summary>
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
        }

        [ValidateModel]
        [HttpGet]
        [Route("{invoiceId:int:min(1)}")]
        public HttpResponseMessage GetInvoiceDetails(int invoiceId)
        {
            return default(HttpResponseMessage);
        }

        [ValidateModel]
        [HttpGet]
        [Route("unbilledinvoiceItems")]
        public HttpResponseMessage GetUserUnbilledInvoiceItems([FromUri] InvoiceItemSearchDto invoiceItemSearchDto)
        {
            return default(HttpResponseMessage);
        }

        /// <summary>
        /// This action has no ValidateModel, unlike its unbilledinvoiceItems sibling, although both
        /// bind the same InvoiceItemSearchDto from the query string.
        /// </summary>
        [Route("unbilled-users")]
        [HttpGet]
        public HttpResponseMessage GetUnbilledUser([FromUri] InvoiceItemSearchDto searchParams)
        {
            return default(HttpResponseMessage);
        }

        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage Invoices([FromUri] InvoiceSearchDto searchDto)
        {
            return default(HttpResponseMessage);
        }

        [HttpPost]
        [Route("manual")]
        public HttpResponseMessage ManualInvoice(ManualInvoiceDto inputInvoiceDto)
        {
            return default(HttpResponseMessage);
        }

        [HttpPut]
        [Route("generatetodayinvoices")]
        [ValidateModel]
        public HttpResponseMessage GenerateTodayInvoice(InvoiceSearchDto invoiceSearchDto)
        {
            return default(HttpResponseMessage);
        }
    }
}
