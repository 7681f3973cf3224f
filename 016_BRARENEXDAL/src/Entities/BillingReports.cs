using System;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A billing report row: an invoice an owner billed a user, with its amounts, dates and status.
    /// </summary>
    public class BillingReports : BusinessBaseObject
    {
        public int BillingReportsId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int OwnerID { get; set; }
        public int UserID { get; set; }
        public int ReportReferenceId { get; set; }
        public string Attribute1 { get; set; }
        public string Attribute2 { get; set; }
        public string Attribute3 { get; set; }
        public int InvoiceStatus { get; set; }
        public decimal TotalCost { get; set; }
        public decimal BillingAmount { get; set; }
        public DateTime ToBeInvoicedDate { get; set; }
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// The report this one is a part of, when it is.
        /// </summary>
        [NotMapped]
        public BillingReports ParentInvoice { get; set; }
    }
}
