/*
 * Carries billing figures for one plan line: a recurring duration id, setup and recurring
 * discounts, recurring price and a quantity, plus whatever fields StatusDto adds.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    public class PlanBillingDetailDto : StatusDto
    {
        public int                              RecurringDurationId     { get; set; }
        public decimal                          SetupDiscount           { get; set; }
        public decimal                          RecurringPrice          { get; set; }
        public decimal                          RecurringDiscount       { get; set; } 
        public int                              Quantity                { get; set; }         
    }
}
