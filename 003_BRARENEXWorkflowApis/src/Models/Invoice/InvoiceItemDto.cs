/*
 * Carries one invoice item as settable properties over the StatusDto base, linking it to a
 * sold-item billing record and nesting its detail object.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceItemDto : StatusDto
    {
        public int UserId { get; set; }

        public int InvoiceItemId { get; set; }
        public int SoldItemBillingDetailsId { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public string Flag { get; set; }

        public InvoiceItemDetail invoiceItemDetail { get; set; }
    }
}
