using System;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The checks a subscription's plan puts on new resources; a check that fails throws, so the
    /// resource is not made.
    /// </summary>
    public static class QuotaValidation
    {
        #region Methods

        /// <summary>
        /// Refuses a resource mailbox when the plan offers none (no quota, or 0).
        /// </summary>
        public static void CheckResourceMailboxQuota(IUnitOfWork uow, int subscriptionId, int? tpSubscriptionId, int? resourceMailboxQuota)
        {
            if (resourceMailboxQuota == null || resourceMailboxQuota <= 0)
            {
                throw new InvalidOperationException("The plan of subscription " + (tpSubscriptionId ?? subscriptionId) + " includes no resource mailboxes");
            }
        }

        /// <summary>
        /// Refuses one more resource mailbox when the subscription already has as many as its plan
        /// allows, unless the plan bills the extra ones (auto-deductible).
        /// </summary>
        public static void CheckResourceMailboxesQuotaViolation(IUnitOfWork uow, int subscriptionId, int? tpSubscriptionId, int? resourceMailboxQuota, bool isAutoDeductible)
        {
            if (isAutoDeductible)
            {
                return;
            }
            var used = uow.GetDbSet<CExchangeDBMailbox>()
                .Where(m => m.MarkForDelete == 0 && m.Resource != null && m.Resource.SubscriptionId == subscriptionId
                            && (m.ResourceType == ResourceTypeEnum.ExchangeRoomMailbox || m.ResourceType == ResourceTypeEnum.ExchangeEquipmentMailbox))
                .Select(m => m.MapExchangeMailboxID)
                .Distinct()
                .Count();
            if (used >= (resourceMailboxQuota ?? 0))
            {
                throw new InvalidOperationException("Subscription " + (tpSubscriptionId ?? subscriptionId) + " already has the " + resourceMailboxQuota + " resource mailboxes its plan allows");
            }
        }

        #endregion
    }
}
