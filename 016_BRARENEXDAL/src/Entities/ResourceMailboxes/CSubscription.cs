using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A customer's subscription: the plan it bills by (BillingPlanId) and how it pays
    /// (BalanceType, a TpBalanceType; null when not set). TpSubscriptionId names the
    /// subscription it was resold from.
    /// </summary>
    public class CSubscription
    {
        private SubscriptionPlanPricing _billingPlan;

        [Key]
        public int SubscriptionId { get; set; }
        public int? TpSubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public int? BillingPlanId { get; set; }
        public int? BalanceType { get; set; }

        [NotMapped]
        public SubscriptionPlanPricing BillingPlan =>
            _billingPlan ?? (_billingPlan = RelatedRows.One<SubscriptionPlanPricing>(p => p.SubscriptionPlanPricingId == BillingPlanId));
    }
}
