/*
 * Invoice-level counterpart of InvoiceItemSearchDto, adding OwnerId; the date bounds are nullable,
 * but UserId, InvoiceId and OwnerId read 0 when not supplied.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceStatus { get; set; }
        public string InvoiceType { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? FromDate { get; set; }
        public string Flag { get; set; }
        public int OwnerId { get; set; }
    }
}
