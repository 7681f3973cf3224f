/*
 * Carries one invoice between API layers: ids for the invoice, user, owner and type, the amounts,
 * currency, status, audit and period dates, the payer and payee profiles, and its detail and
 * tax-rule lists. It extends StatusDto, and it also carries paging and sorting values
 * (TotalRecords, SortOrder, SortBy, CurrentPage, PageSize).
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceDto : StatusDto
    {
        public InvoiceDto()
        {

        }

        /// <summary>
        /// InvoiceNumber is built from this value. For example, 42 gives "#BRARENEX-42", and an
        /// unset 0 gives "#BRARENEX-0".
        /// </summary>
        public int InvoiceId { get; set; }
        /// <summary>
        /// Has no setter, so deserialized input cannot set it: it is made from InvoiceId, as a manual invoice's is.
        /// </summary>
        public string InvoiceNumber => "#BRARENEX-" + InvoiceId;
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public int InvoiceTypeId { get; set; }

        public string Description { get; set; }
        public string SoldItemBillingDetailsIds { get; set; }
        public DateTime DateAdded { get; set; }
        public int AddedBy { get; set; }
        public DateTime DateUpdated { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime? PaidDate { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? FromDate { get; set; }
        public string Flag { get; set; }
        public decimal NetTotalAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal SubAmount { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencySymbol { get; set; }
        public string InvoiceStatus { get; set; }
        public int InvoiceStatusId { get; set; }
        public string InvoiceType { get; set; }
        public bool ReminderSent { get; set; }
        public bool IsDeleted { get; set; }

        public int TotalRecords { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }

        public UserProfileDto Payer { get; set; }
        public UserProfileDto Payee { get; set; }

        /// <summary>
        /// Serializers that honor IgnoreDataMember skip this property, so it is neither written out
        /// nor filled from a payload and must be set in code.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        /// <summary>
        /// These lists have no initializer, so they stay null until assigned and should be
        /// null-checked before enumerating.
        /// </summary>
        public List<InvoiceDetailDto> InvoiceDetails { get; set; }
        public List<InvoiceTaxDetailsDto> TaxRules { get; set; }
    }
}
