/*
 * Plain settable properties describing one invoice line, on top of whatever StatusDto adds: money
 * values are decimal, quantity and months are int, and the FromDate/ToDate pair is non-nullable,
 * so an unset date reads as DateTime.MinValue.
 */
using System;
using System.Web;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceDetailDto : StatusDto
    {
        /// <summary>
        /// IgnoreDataMember keeps this id out of data-contract serialization, so it is neither
        /// written nor read by serializers that honor the attribute.
        /// </summary>
        [IgnoreDataMember]
        public int InvoiceDetailId { get; set; }

        public decimal Amount { get; set; }

        public decimal SubAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal Discount { get; set; }

        public string DiscountNotes { get; set; }

        public int Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public int Months { get; set; }

        public int RecurringDurationId { get; set; }

        public bool IsPromotional { get; set; }

        public DateTime ToDate { get; set; }

        public DateTime FromDate { get; set; }

        public int SourceItemId { get; set; }

        public string SourceItemName { get; set; }

        public string DetailXml { get; set; }

        public bool IsDeleted { get; set; }

        public string InvoiceItemStatus { get; set; }

        public string InvoiceItemType { get; set; }
    }
}
