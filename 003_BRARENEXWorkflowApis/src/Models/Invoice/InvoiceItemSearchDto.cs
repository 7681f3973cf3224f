/*
 * Invoice-item query fields on top of PaginationDto; the nullable ToDate and FromDate let an
 * absent bound differ from a real date, while unset ints read 0.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceItemSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceItemStatus { get; set; }
        public string InvoiceItemType { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? FromDate { get; set; }
        public string Flag { get; set; }
    }
}
