/*
 * Holds one invoice's header, parties, tax rules and detail lines as settable properties on a
 * TemplateModel subclass, with no computation or validation in the class itself.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Invoice
{
    public class InvoiceModel : TemplateModel
    {
        /// <summary>
        /// Private, so only this class can read or set it; being delegate-typed, it is null until
        /// assigned.
        /// </summary>
        private CaptionDelegate Caption { get; set; }
        public Int32 InvoiceId { get; set; }
        /// <summary>
        /// The back end's number of the invoice.
        /// </summary>
        public String InvoiceNumber { get; set; }
        public Int32 UserId { get; set; }
        public Int32 InvoiceTypeId { get; set; }
        public String Description { get; set; }
        public String CurrencyCode { get; set; }
        public String CurrencySymbol { get; set; }
        /// <summary>
        /// Several ids are kept in one string rather than a collection, so whoever reads it must
        /// split it.
        /// </summary>
        public String SoldItemBillingDetailsIds { get; set; }
        /// <summary>
        /// Nullable, so a missing paid date or period bound is null, while non-nullable DateAdded
        /// and DateUpdated default to DateTime.MinValue when unset.
        /// </summary>
        public DateTime? PaidDate { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime DateAdded { get; set; }
        public Int32 AddedBy { get; set; }
        public DateTime DateUpdated { get; set; }
        public Int32 UpdatedBy { get; set; }
        /// <summary>
        /// Nothing here ties NetTotalAmount to SubAmount plus TaxAmount.
        /// </summary>
        public decimal NetTotalAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal SubAmount { get; set; }
        public String InvoiceStatus { get; set; }
        public Int32 InvoiceStatusId { get; set; }
        public String InvoiceType { get; set; }
        public UserProfileModel Payer { get; set; }
        public UserProfileModel Payee { get; set; }
        public List<TaxRuleModel> TaxRules { get; set; }
        public List<InvoiceDetailModel> InvoiceDetails { get; set; }
    }
}
