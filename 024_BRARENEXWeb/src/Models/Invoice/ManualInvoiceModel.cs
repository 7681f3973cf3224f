using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Invoice
{
    public class ManualInvoiceModel : TemplateModel
    {
        public ManualInvoiceModel()
        {
        }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        public decimal InvoiceAmount { get; set; }
        public string Description { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime FromDate { get; set; }
        public int AddedBy { get; set; }

        /// <summary>
        /// Line items keep their own FromDate and ToDate, separate from the invoice period.
        /// </summary>
        public List<ManualInvoiceDetailDto> ItemDetail { get; set; }
    }

    public class ManualInvoiceDetailDto :TemplateModel
    {

        public string ItemName { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime FromDate { get; set; }
        /// <summary>
        /// The price is held as text, so it must be parsed before any arithmetic with
        /// InvoiceAmount.
        /// </summary>
        public string ItemPrice { get; set; }
    }
}
