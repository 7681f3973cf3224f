/*
 * One usage-based invoice line that ties a user, a VM usage record, a sold item and an invoice
 * item to a usage amount and a free-text flag.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class UsageBasedInvoiceItemDto : StatusDto
    {
        public UsageBasedInvoiceItemDto()
        {
        }

        public int UserId { get; set; }
        public int VmUsageId { get; set; }
        public int SoldItemId { get; set; }
        public int InvoiceItemId { get; set; }
        public decimal UsageAmount { get; set; }
        public string Flag { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this id out of serialized input and output, so it must be set in
        /// code.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
