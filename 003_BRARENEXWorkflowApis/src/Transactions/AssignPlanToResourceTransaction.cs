using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Assigns a plan to a resource of a subscription.
    /// </summary>
    public class AssignPlanToResourceTransaction
    {
        /// <summary>
        /// Records the plan (planId, else the plan of uniqueIdentifier) as the resource's from
        /// startDate (now when null) to endDate (when null: after activationYears, if given), in
        /// the caller's unit of work; saves it only when saveChanges is set, so a caller can save it
        /// with its own rows.
        /// </summary>
        public ResourcePlan AssignPlanToResource(int resourceId, string uniqueIdentifier, int subscriptionId, DateTime? startDate, DateTime? endDate,
            int? activationYears, int billingFrequency, int? createdByResourceId, string createdByDisplayName, string description, int? planId,
            IUnitOfWork uow, bool saveChanges)
        {
            var plan = planId != null
                ? uow.GetDbSet<SubscriptionPlanPricing>().FirstOrDefault(p => p.SubscriptionPlanPricingId == planId)
                : uow.GetDbSet<SubscriptionPlanPricing>().FirstOrDefault(p => p.UniqueIdentifier == uniqueIdentifier);
            if (plan == null)
            {
                throw new InvalidOperationException("No plan " + (planId?.ToString() ?? uniqueIdentifier));
            }
            var start = startDate ?? DateTime.Now;
            var resourcePlan = uow.GetDbSet<ResourcePlan>().Add(new ResourcePlan
            {
                ResourceId = resourceId,
                SubscriptionId = subscriptionId,
                SubscriptionPlanPricingId = plan.SubscriptionPlanPricingId,
                Description = description,
                BillingFrequency = billingFrequency,
                ExpiryTime = endDate ?? (activationYears != null ? start.AddYears(activationYears.Value) : (DateTime?)null),
                CreatedByResourceId = createdByResourceId,
                CreatedByDisplayName = createdByDisplayName,
                CreatedTime = start
            });
            if (saveChanges)
            {
                uow.SaveChanges();
            }
            return resourcePlan;
        }
    }
}
