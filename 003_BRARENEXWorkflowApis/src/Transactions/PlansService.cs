using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The organizations' subscription plans: a plan set up for an organization is initialised.
    /// </summary>
    public class PlansService
    {
        /// <summary>
        /// Marks the plan initialised (ready for its organization); nothing when there is no such plan.
        /// </summary>
        public void InitialisePlan(int planId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var plan = scope.Repository<Plan>().GetById(planId);
                if (plan != null)
                {
                    plan.Initialized = true;
                    scope.Repository<Plan>().Update(plan);
                    scope.Commit();
                }
            }
        }
    }

    /// <summary>
    /// The observers of an organization's provisioning (its hooks).
    /// </summary>
    public class OrganizationHooks
    {
    }
}
