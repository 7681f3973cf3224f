/*
 * Describes an Office 365 offer: its ids, name, description, category, billing cycles, current and
 * maximum quantity, service flags, usage-based flag and resource id. It inherits the shared status
 * fields, so one object carries both the offer and the outcome of fetching it.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365OfferDto : StatusDto
    {
        public Office365OfferDto()
        {
            // Starts the billing cycle list empty, so callers can add to it without a null check.
            SupportedBillingCycles = new List<string>();
        }
        public string OfferId { get; set; }
        public string SubscriptionId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public List<string> SupportedBillingCycles;
        public int Quantity { get; set; }
        public int MaxQuantity { get; set; }
        public bool IsExchangeEnabled { get; set; }
        public bool IsSharepointEnabled { get; set; }
        public bool IsUsageBased { get; set; }
        public int ResourceId { get; set; }
    }
}
