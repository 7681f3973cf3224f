#region References

using System;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Invoice
{
    /// <summary>
    /// One invoice line, bound by ASP.NET MVC and rendered through TemplateModel. Amount,
    /// SubAmount, TaxAmount, Discount, UnitPrice and Quantity are stored as given. Nothing here
    /// computes one from the others or checks that they agree, so whoever fills the model must keep
    /// them consistent. FromDate and ToDate are not nullable. If they are not set, they hold
    /// DateTime.MinValue rather than null, so a missing billing period must be detected by
    /// comparing against that value. Nothing here checks that FromDate precedes ToDate. The integer
    /// fields default to 0 and the strings to null when not bound.
    /// </summary>
    public class InvoiceDetailModel : TemplateModel
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Invoice detail identifier.
        /// </summary>
        public int InvoiceDetailId { get; set; }

        /// <summary>
        /// Gets or sets the Amount.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the Sub amount.
        /// </summary>
        public decimal SubAmount { get; set; }

        /// <summary>
        /// Gets or sets the Tax amount.
        /// </summary>
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Gets or sets the Discount.
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// Gets or sets the Discount notes.
        /// </summary>
        public string DiscountNotes { get; set; }

        /// <summary>
        /// Gets or sets the Quantity.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets the Unit price.
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// Gets or sets the Months.
        /// </summary>
        public int Months { get; set; }

        /// <summary>
        /// Gets or sets the Recurring duration identifier.
        /// </summary>
        public int RecurringDurationId { get; set; }

        /// <summary>
        /// Gets or sets the condition flag specifying whether Is promotional.
        /// </summary>
        public bool IsPromotional { get; set; }

        /// <summary>
        /// Gets or sets the To date.
        /// </summary>
        public DateTime ToDate { get; set; }

        /// <summary>
        /// Gets or sets the From date.
        /// </summary>
        public DateTime FromDate { get; set; }

        /// <summary>
        /// Gets or sets the Source item identifier.
        /// </summary>
        public int SourceItemId { get; set; }

        /// <summary>
        /// Gets or sets the Source item name.
        /// </summary>
        public string SourceItemName { get; set; }

        /// <summary>
        /// Gets or sets the Detail XML.
        /// </summary>
        public string DetailXml { get; set; }

        /// <summary>
        /// Gets or sets the condition flag specifying whether Is deleted.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the invoice item status.
        /// </summary>
        public string InvoiceItemStatus { get; set; }

        /// <summary>
        /// Gets or sets the invoice item type.
        /// </summary>
        public string InvoiceItemType { get; set; }

        #endregion
    }
}
