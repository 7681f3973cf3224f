namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Linq;
    using Models.Plan;
    using Transactions.Interfaces;
    using DCore = BRARENEX.DAL.Core;
    using DEntities = BRARENEX.DAL.Entities;

    /// <summary>
    ///     The purchased plan transaction.
    /// </summary>
    public class PurchasedPlanTransaction : TransactionBase, IPurchasedPlanTransaction
    {
        /// <summary>
        /// The plans the user bought (sold to it), of the owner when one is given, whose name holds
        /// PlanName: the sold plans as the seller sees them.
        /// </summary>
        public SoldPlansDto GetPurchasedPlanDetails(PurchasedPlanSearchDto purchasedPlan)
        {
            return new SoldPlanTransaction().GetAllSoldPlans(new SoldPlanSearchDto
            {
                UserId = purchasedPlan.UserId,
                OwnerId = purchasedPlan.OwnerId,
                PlanName = purchasedPlan.PlanName,
                CurrentPage = purchasedPlan.CurrentPage,
                PageSize = purchasedPlan.PageSize
            });
        }

        /// <summary>
        /// The plans the user may buy: its owner's available plans shown to it (to all users or to
        /// this one), whose name holds DisplayName, one page of them when PageSize is set.
        /// </summary>
        public PlansDto GetPlansToPurchase(int userId, PlanSearchDto searchDetails)
        {
            int ownerId;
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var user = scope.Repository<DEntities.User>().GetById(userId);
                ownerId = user == null ? -1 : user.OwnerId;
            }

            var planTransaction = new PlanTransaction();
            var plans = planTransaction.GetAllPlans(new PlanSearchDto
            {
                OwnerId = ownerId,
                IsAvailable = true,
                DisplayName = searchDetails.DisplayName,
                ExactMatch = false
            }).Plans.Where(p => planTransaction.IsPlanVisibletoUser(p.PlanId, userId)).ToList();
            var page = searchDetails.PageSize > 0
                ? plans.Skip((Math.Max(searchDetails.CurrentPage, 1) - 1) * searchDetails.PageSize).Take(searchDetails.PageSize)
                : plans;
            return new PlansDto { Plans = page.ToList(), TotalRecords = plans.Count, IsSuccess = true };
        }
    }
}
