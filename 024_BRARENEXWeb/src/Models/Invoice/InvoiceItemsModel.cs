/*
 * Plain property bag, extending TemplateModel, that groups invoice detail lines under one user and
 * one source item, with a vendor dashboard flag; it holds no logic.
 */
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Invoice
{
    public class InvoiceItemsModel : TemplateModel
    {
        public Int32 UserId { get; set; }
        public Int32 SourceItemId { get; set; }
        public String SourceItemName { get; set; }
        public bool VendorDashboardFlag { get; set; }
        public List<InvoiceDetailModel> InvoiceDetails { get; set; }
    }
}
