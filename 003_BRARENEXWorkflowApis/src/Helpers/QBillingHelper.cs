using System;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Reads the plans (and their prices) of subscriptions and resources, and prices a plan for
    /// what is left of its billing period.
    /// </summary>
    public static class QBillingHelper
    {
        #region Types

        /// <summary>
        /// A billing period, as its number of months.
        /// </summary>
        public enum BillingFrequencyNo
        {
            Monthly = 1,
            Quarterly = 3,
            HalfYearly = 6,
            Yearly = 12
        }

        #endregion

        #region Methods

        /// <summary>
        /// The plan the subscription bills by: the subscription of the id, or the one resold as
        /// tpSubscriptionId when it is given. Throws when there is no such subscription or it has
        /// no plan.
        /// </summary>
        public static SubscriptionPlanPricing GetBillingPlanDetailsBySubscriptionIdOrTpSubscriptionId(IUnitOfWork uow, int subscriptionId, int? tpSubscriptionId)
        {
            var subscriptions = uow.GetDbSet<CSubscription>();
            var subscription = tpSubscriptionId != null
                ? subscriptions.FirstOrDefault(s => s.TpSubscriptionId == tpSubscriptionId)
                : subscriptions.FirstOrDefault(s => s.SubscriptionId == subscriptionId);
            var plan = subscription?.BillingPlan;
            if (plan == null)
            {
                throw new InvalidOperationException("Subscription " + (tpSubscriptionId ?? subscriptionId) + " has no plan");
            }
            return plan;
        }

        /// <summary>
        /// The plan of the price id when it is given, else the one last assigned to the resource;
        /// null when there is none.
        /// </summary>
        public static SubscriptionPlanPricing GetPlanPricingDetailsByResourceIdOrPlanPricingId(IUnitOfWork uow, int? resourceId = null, int? planPricingId = null)
        {
            if (planPricingId == null && resourceId != null)
            {
                planPricingId = uow.GetDbSet<ResourcePlan>()
                    .Where(p => p.ResourceId == resourceId && p.MarkForDelete == 0)
                    .OrderBy(p => p.CreatedTime)
                    .LastOrDefault()?.SubscriptionPlanPricingId;
            }
            return planPricingId == null
                ? null
                : uow.GetDbSet<SubscriptionPlanPricing>().FirstOrDefault(p => p.SubscriptionPlanPricingId == planPricingId);
        }

        /// <summary>
        /// The billing group of the plan last assigned to the resource (null when none).
        /// </summary>
        public static string GetBillingPlanGroupByResourceId(IUnitOfWork uow, int resourceId)
        {
            return GetPlanPricingDetailsByResourceIdOrPlanPricingId(uow, resourceId: resourceId)?.BillingGroup;
        }

        /// <summary>
        /// The part of a period's cost for what is left of the current billing period of a plan
        /// that started at startDate (periods follow one another from it). Example: 30 for a
        /// month, started 10 days into a 30-day month: 20.
        /// </summary>
        public static decimal CalculateProRatedBillingPlanPrice(decimal cost, DateTime startDate, BillingFrequencyNo frequency)
        {
            var now = DateTime.Now;
            var periodStart = startDate;
            var periodEnd = periodStart.AddMonths((int)frequency);
            while (periodEnd <= now)
            {
                periodStart = periodEnd;
                periodEnd = periodStart.AddMonths((int)frequency);
            }
            var left = (decimal)((periodEnd - (now > periodStart ? now : periodStart)).TotalDays / (periodEnd - periodStart).TotalDays);
            return Math.Round(cost * left, 2);
        }

        #endregion
    }
}
