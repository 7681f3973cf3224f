using System;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Invoice
{
    /// <summary>
    /// An invoice the panel creates by hand, with the sales commissions of its service.
    /// </summary>
    public class CreateInvoiceDto : StatusModel
    {
        public int InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public int ContractId { get; set; }
        public int UserId { get; set; }
        public int ServiceId { get; set; }
        public int OrderId { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal InvoiceAmount { get; set; }
        public int CreatedBy { get; set; }
        public int LastUpdatedBy { get; set; }
        public List<CommissionDetailsDto> CommissionDetails { get; set; }
    }

    /// <summary>
    /// A sales representative's commission on a service.
    /// </summary>
    public class CommissionDetailsDto
    {
        public int ServiceCommissionId { get; set; }
        public int SalesRepresentativeUserId { get; set; }
        public decimal CommissionRate { get; set; }
    }

    /// <summary>
    /// A line of an invoice with its costs, discount and tax.
    /// </summary>
    public class InvoiceItemDto : StatusModel
    {
        public int InvoiceId { get; set; }
        public string Note { get; set; }
        public int PricingDetailId { get; set; }
        public int Quantity { get; set; }
        public DateTime? SubscriptionDate { get; set; }
        public decimal CpuCost { get; set; }
        public decimal MemoryCost { get; set; }
        public decimal StorageCost { get; set; }
        public decimal UnitPrice { get; set; }
        public string BillingCode { get; set; }
        public decimal Percentage { get; set; }
        public string TaxCode { get; set; }
        public int TaxId { get; set; }
        public decimal TaxValue { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal TotalPrice { get; set; }
    }

    /// <summary>
    /// The sales commissions of a service as the back end lists them.
    /// </summary>
    public class CommissionsModel : StatusModel
    {
        public List<CommissionDetailsDto> Commissions { get; set; }
    }
}
