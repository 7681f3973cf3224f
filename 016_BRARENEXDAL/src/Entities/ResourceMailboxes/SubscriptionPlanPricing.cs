using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A plan with its price: what it costs per billing period (BillingFrequency, in months), how
    /// many resource mailboxes it allows (TpResourceMailboxQuota; IsAutoDeductible: more are
    /// billed rather than refused), the kind of resource it is for and its billing group.
    /// </summary>
    public class SubscriptionPlanPricing
    {
        [Key]
        public int SubscriptionPlanPricingId { get; set; }
        public string UniqueIdentifier { get; set; }
        public string Title { get; set; }
        public byte ResourcePlanType { get; set; }
        public decimal? Cost { get; set; }
        public int BillingFrequency { get; set; } = 1;
        public int? ActivationNumberOfYears { get; set; }
        public int? TpResourceMailboxQuota { get; set; }
        public bool IsAutoDeductible { get; set; }
        public string BillingGroup { get; set; }
    }
}
