/*
 * Describes an invoice for a user over a billing period, holding the bucket billing items it
 * covers and their total count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using NLog;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasInvoiceDto : StatusDto
    {
        public string BillingStartDate { get; set; }
        public string BillingEndDate { get; set; }
        public decimal ItemPrice { get; set; }
        /// <summary>
        /// SubAmount and MarginRate are strings while ItemPrice is a decimal, so they need parsing
        /// before any arithmetic.
        /// </summary>
        public string SubAmount { get; set; }
        public string MarginRate { get; set; }
        public string UserName { get; set; }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public int ApiUserId { get; set; }
        public string ItemDescription { get; set; }
        public IList<IaasBucketBillingDto> IaasBucketBilling { get; set; }
        public int TotalRecords { get; set; }  
    }
}
