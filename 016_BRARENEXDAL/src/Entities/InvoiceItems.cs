/*
 * Holds one invoice line item as a plain property bag derived from BusinessBaseObject: billing
 * amounts, billing-period dates, status and type fields and audit fields, plus paging and sorting
 * fields (TotalRecords, SortOrder, SortBy, CurrentPage, PageSize) carried on the same object. No
 * property is computed from or checked against another, so nothing here keeps SubAmount,
 * TaxAmount, Discount and Amount consistent.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class InvoiceItems : BusinessBaseObject
    {
        #region Properties

        public int InvoiceItemId { get; set; }
        /// <summary>
        /// Nullable, so an item can have no invoice id. DateAdded, FromDate, ToDate and
        /// AmontAdjuestedInPayerCurrency can likewise be null, while non-nullable DateUpdated
        /// defaults to DateTime.MinValue.
        /// </summary>
        public Nullable<int> InvoiceId { get; set; }
        public int UserId { get; set; }
        public string Username { get; set; }
        public int OwnerId { get; set; }
        public int SoldItemBillingDetailsId { get; set; }
        public decimal UsageAmount { get; set; }
        public decimal Amount { get; set; }
        public Nullable<decimal> AmontAdjuestedInPayerCurrency { get; set; }
        public decimal SubAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal Discount { get; set; }
        public string DiscountNotes { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public int Months { get; set; }
        public int RecurringDurationId { get; set; }
        public bool IsPromotional { get; set; }
        public Nullable<DateTime> ToDate { get; set; }
        public Nullable<DateTime> FromDate { get; set; }
        public int SourceItemId { get; set; }
        public string SourceItemName { get; set; }
        public string DetailXml { get; set; }
        public string Flag { get; set; }
        public string InvoiceItemStatus { get; set; }
        public string InvoiceItemType { get; set; }
        public int InvoiceItemTypeId { get; set; }
        public bool IsDeleted { get; set; }
        public int AddedBy { get; set; }
        public int InvoiceItemStatusId { get; set; }
        public Nullable<DateTime> DateAdded { get; set; }
        public DateTime DateUpdated { get; set; }
        public int UpdatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int TotalRecords { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int VmUsageId { get; set; }
        public int SoldItemId { get; set; }
        public string InvoiceItemIds { get; set; }
        
    #endregion

        /// <summary>
        /// These amount and audit fields sit outside the Properties region but are ordinary
        /// auto-properties like the rest, and every decimal defaults to 0.
        /// </summary>
        public int CreatedBy { get; set; }
        public int LastModifiedBy { get; set; }
        public decimal NetAmount { get; set; }
        public decimal NetAmountBC { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal VatAmountBC { get; set; }

        #region Methods

        /// <summary>
        /// Returns true without reading any column of row, so every property keeps the value it had
        /// before the call.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }

        #endregion
	}
}
