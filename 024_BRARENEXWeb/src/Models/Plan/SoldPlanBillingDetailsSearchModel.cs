/*
 * Holds search inputs for sold-plan billing rows. SearchDate is non-nullable and defaults to
 * DateTime.MinValue.
 */
namespace BRARENEX.Web.Models.Plan
{
    using System;

    public class SoldPlanBillingDetailsSearchModel
    {
        public int RecurringDurationId { get; set; }

        public int SearchOperator { get; set; }

        public string SearchCriteria { get; set; }

        public DateTime SearchDate { get; set; }
    }
}
