/*
 * Carries a manually entered invoice. A header names the user, the owner, the amount, the period
 * and who added it, and a list of detail rows holds each item's cost parts, percent shares and
 * price.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Invoice
{
    public class ManualInvoiceModel : TemplateModel
    {
        /// <summary>
        /// The empty constructor leaves ItemDetail null, so callers must assign the list before
        /// adding rows.
        /// </summary>
        public ManualInvoiceModel()
        {
        }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        public decimal InvoiceAmount { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// These dates are not nullable, so unbound values default to DateTime.MinValue, and
        /// nothing here checks that FromDate precedes ToDate.
        /// </summary>
        public DateTime ToDate { get; set; }
        public DateTime FromDate { get; set; }
        public int AddedBy { get; set; }

        public List<ManualInvoiceDetailDto> ItemDetail { get; set; }
    }

    public class ManualInvoiceDetailDto :TemplateModel
    {

        public string ItemName { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime FromDate { get; set; }
        /// <summary>
        /// ItemPrice is held as text, separate from the decimal Price below.
        /// </summary>
        public string ItemPrice { get; set; }
        /// <summary>
        /// BillingDate and Hosting are nullable, so unlike ToDate and FromDate they can be absent.
        /// </summary>
        public DateTime? BillingDate { get; set; }
        public decimal CpuCost { get; set; }
        public decimal MemoryCost { get; set; }
        public decimal StorageCost { get; set; }
        public decimal SnapShotCost { get; set; }
        public decimal LanderdComputingCost { get; set; }
        public decimal LanderdStorageCost { get; set; }

        /// <summary>
        /// The row's shares (in percent) of the period's CPU, memory, storage and snapshot prices.
        /// </summary>
        public decimal LanderdComputing { get; set; }
        public decimal Memory { get; set; }
        public decimal Storage { get; set; }
        public decimal Snapshot { get; set; }

        /// <summary>
        /// The row's price: its shares times the margin.
        /// </summary>
        public decimal Price { get; set; }
        public decimal? Hosting { get; set; }
        public string UsageIn { get; set; }
    }
}
