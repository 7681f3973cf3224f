/*
 * Holds an IaaS invoice's data: user and owner, billing period, item price, sub and total amounts,
 * margin rate, bucket billing rows with a list view model and record count, and manual-invoice and
 * invoice-item DTOs. The billing dates are stored as strings exactly as given. Two read-only
 * properties return only the part before any "T" in each date.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Iaas
{
    public class IaasInvoiceModel : TemplateModel
    {
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        public string OwnerName { get; set; }
        public string Description { get; set; }
        public string BillingStartDate { get; set; }
        public string BillingEndDate { get; set; }
        public string ItemDescription { get; set; }
        public decimal ItemPrice { get; set; }
        public decimal SubAmount { get; set; }
        public decimal TotalAmount { get; set; }
        [LocalizedRequired("iaas-billing", "JS1")]
        public int MarginRate { get; set; }

        /// <summary>
        /// Null gives "", text without "T" comes back unchanged, otherwise the text is cut before
        /// the first "T", so "abcTdef" gives "abc"; BillingEndDateString works the same way.
        /// </summary>
        public string BillingStartDateString
        {
            get
            {
                return BillingStartDate == null ? "" : BillingStartDate.IndexOf("T") < 0 ? BillingStartDate : BillingStartDate.Substring(0, BillingStartDate.IndexOf("T"));
            }
        }

        public string BillingEndDateString
        {
            get
            {
                return BillingEndDate == null ? "" : BillingEndDate.IndexOf("T") < 0 ? BillingEndDate : BillingEndDate.Substring(0, BillingEndDate.IndexOf("T"));
            }
        }
        public IList<IaasBucketBillingModel> IaasBucketBilling { get; set; }
        public int TotalRecords { get; set; }
        public ListIaasBucketBillingViewModel IaasBucketBillingListViewModel { get; set; }
        /// <summary>
        /// ManualInvoiceList and InvoiceDto start as empty instances, so a new model has them
        /// non-null.
        /// </summary>
        public List<BRARENEX.Web.Models.Invoice.ManualInvoiceDetailDto> ManualInvoiceList { get; set; } = new List<BRARENEX.Web.Models.Invoice.ManualInvoiceDetailDto>();
        public decimal AdminMargin { get; set; }
        public BRARENEX.Web.Models.Invoice.CreateInvoiceDto InvoiceDto { get; set; } = new BRARENEX.Web.Models.Invoice.CreateInvoiceDto();
        public List<BRARENEX.Web.Models.Invoice.InvoiceItemDto> InvoiceItems { get; set; }
    }
}
