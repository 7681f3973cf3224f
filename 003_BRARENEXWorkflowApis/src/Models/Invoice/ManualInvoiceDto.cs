/*
 * Models a manually entered invoice as a StatusDto with amounts, tax rules and a list of dated
 * line items, plus a read-only invoice number built from InvoiceId. ManualInvoiceDetailDto
 * describes each line item.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class ManualInvoiceDto : StatusDto
    {
        public ManualInvoiceDto()
        {

        }
        public int InvoiceId { get; set; }


        public string InvoiceNumber
        {
            get
            {
                // Computed on each read from InvoiceId and has no setter, so it is never bound
                // from input; an unset id gives "#BRARENEX-0".
                return "#BRARENEX-" + InvoiceId;
            }
        }

        public string UserName { get; set; }


        public int UserId { get; set; }

        public int OwnerId { get; set; }

        public decimal InvoiceAmount { get; set; }

        public int InvoiceTypeId { get; set; }

        public string Description { get; set; }
        public DateTime InvoiceDate { get; set; }

        public decimal NetTotalAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal SubAmount { get; set; }
        public int AddedBy { get; set; }

        /// <summary>
        /// IgnoreDataMember leaves ApiUserId out of data-contract serialization, so it is neither
        /// written to nor read from that output.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }


        /// <summary>
        /// Null until assigned; the empty constructor creates no lists.
        /// </summary>
        public List<InvoiceTaxDetailsDto> TaxRules { get; set; }

        public List<ManualInvoiceDetailDto> ItemDetail { get; set; }
    }


    public class ManualInvoiceDetailDto : StatusDto
    {
        public string ItemName { get; set; }

        public DateTime ToDate { get; set; }

        public DateTime FromDate { get; set; }

        /// <summary>
        /// Price is held as text rather than decimal, so any numeric parsing happens outside this
        /// class.
        /// </summary>
        public string ItemPrice { get; set; }
    }
}
