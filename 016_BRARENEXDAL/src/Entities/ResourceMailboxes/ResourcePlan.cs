using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A plan assigned to a resource within a subscription, from CreatedTime; ServiceStatus is
    /// the state of the service it bills. MarkForDelete 1 is a removed assignment.
    /// </summary>
    public class ResourcePlan
    {
        private SubscriptionPlanPricing _subscriptionPlanPricing;

        [Key]
        public int ResourcePlanId { get; set; }
        public int ResourceId { get; set; }
        public int SubscriptionId { get; set; }
        public int SubscriptionPlanPricingId { get; set; }
        public string Description { get; set; }
        public int BillingFrequency { get; set; } = 1;
        public DateTime? ExpiryTime { get; set; }
        public int? ServiceStatus { get; set; }
        public int? CreatedByResourceId { get; set; }
        public string CreatedByDisplayName { get; set; }
        public int MarkForDelete { get; set; }
        public DateTime CreatedTime { get; set; } = DateTime.Now;

        [NotMapped]
        public SubscriptionPlanPricing SubscriptionPlanPricing =>
            _subscriptionPlanPricing ?? (_subscriptionPlanPricing = RelatedRows.One<SubscriptionPlanPricing>(p => p.SubscriptionPlanPricingId == SubscriptionPlanPricingId));
    }
}
