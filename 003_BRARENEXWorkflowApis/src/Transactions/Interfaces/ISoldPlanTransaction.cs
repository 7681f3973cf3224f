/*
 * Declares the operations on sold plans, their billing details and the resources consumed against
 * them. Each call takes a DTO or ids, and returns a DTO, a status or a plain value. For example,
 * the subscription check returns a count as a long.
 */
using BRARENEX.Workflow.Apis.Models.Plan;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISoldPlanTransaction
    {
        SoldPlanDto AddSoldPlan(SoldPlanDto soldPlanDetails);

        SoldPlanDto GetSoldPlanDetails(int soldPlanId);

        /// <summary>
        /// Takes the acting API user's id along with the sold plan's id, and returns a sold-plan
        /// status instead of the shared StatusDto.
        /// </summary>
        SoldPlanStatusDto DeleteSoldPlan(int apiUserId, int soldPlanId);

        SoldPlansDto GetAllSoldPlans(SoldPlanSearchDto searchDetails);

        Models.Shared.StatusDto UpdateSoldPlan(SoldPlansIsDisabled soldPlans);

        Models.Shared.StatusDto UpdateSoldPlanBillingDetails(SoldPlanBillingDetailDto soldPlanBillingDetailDto);

        /// <summary>
        /// The answer depends on the plan, user and owner ids together.
        /// </summary>
        bool IsPlanSoldtoUser(int planId, int userId, int ownerId);

        /// <summary>
        /// How many sales came from the outside billing service's plan and subscription.
        /// </summary>
        long CheckExistingZohoSubscriptionId(string zohoPlanId, string zohoSubscriptionId);

        ConsumedRes2SoldPlanDto AddUpdateConsumedRes2SoldPlan(ConsumedRes2SoldPlanDto consumedRes2SoldPlanDto);
        
        ConsumedRes2SoldPlanDto GetConsumedSoldPlanDetails(int id);
        
        ConsumedRes2SoldPlansDto GetConsumedRes2SoldPlans(ConsumedRes2SoldPlanSearchDto searchDetails);
    }
}
