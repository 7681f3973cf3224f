using System.Collections.Generic;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// A plan's price against the recurring durations of the schema.
    /// </summary>
    public class PlanTransactionTests
    {
        [Fact]
        public void A_resource_is_priced_by_its_own_recurring_duration_and_one_without_by_its_whole_sum()
        {
            int yearly;
            using (var scope = new UnitOfWorkScope(true))
            {
                yearly = scope.Repository<RecurringDurations>().FirstOrDefault(d => d.Months == 12).RecurringDurationId;
            }
            var plan = new PlanDto
            {
                Resources = new List<PlanResourceDto>
                {
                    new PlanResourceDto
                    {
                        ResourceRecurringDurationId = yearly,
                        PlanResourceComponent = new List<PlanResourceComponentDto> { new PlanResourceComponentDto { Count = 2, UnitPrice = 60 } }
                    },
                    null,
                    new PlanResourceDto { PlanResourceComponent = new List<PlanResourceComponentDto> { new PlanResourceComponentDto { Count = 1, UnitPrice = 5 } } }
                }
            };

            // a year of a 120 a year resource, and 5 once
            Assert.Equal(15m, new PlanTransaction().GetPlanPrice(plan));
            Assert.Equal(2, plan.Resources.Count);
        }
    }
}
