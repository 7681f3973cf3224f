/*
 * Declares plan operations: add, update, read, delete and search plans, plan statistics and their
 * user lists, name availability, visible plans, importing, resource properties, a visibility check
 * and pricing.
 */
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IPlanTransaction
    {
        PlanDto AddPlan(PlanDto planDetails);

        PlanDto UpdatePlan(PlanDto planDetails);

        PlanDto GetPlanDetails(int planId);

        StatusDto DeletePlan(int planId, int apiUserId);

        PlansDto GetAllPlans(PlanSearchDto searchDetails);

        PlansStatsDto ListStats(StatsSearchDto statsSearchDto);

        PlansStatsListDto ListStatsUsersList(StatsUserSearchDto statsSearchDto);

        /// <summary>
        /// Availability is answered as a StatusDto, and the check takes an api user id along with
        /// the name.
        /// </summary>
        StatusDto IsPlanNameAvailable(string planName, int conditionalApiUser);

        PlansVisibilityDto GetAllVisiblePlans(PlansVisibilitySearchDto searchDetails);

        PlanDto SaveImportPlan(PlanDto planDetails);

        ResourcePropertiesDto GetAllResourceProperties(ResourcePropertySearchDto searchDto);

        ResourcePropertiesDto SetResourceProperties(ResourcePropertiesDto searchDto);

        bool IsPlanVisibletoUser(int planId, int userId);

        /// <summary>
        /// Takes an optional ItemReccDurationId that defaults to 0 when omitted.
        /// </summary>
        decimal GetPlanPrice(PlanDto planDto, int ItemReccDurationId = 0);
    }
}
