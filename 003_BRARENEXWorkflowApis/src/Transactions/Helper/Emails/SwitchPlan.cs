/*
 * Holds two plan-name placeholders and one Boolean tied to a marker pair.
 */
using BRARENEX.Workflow.Apis.Attributes;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class SwitchPlan
    {
        /// <summary>
        /// This pair uses double-brace strings instead of the HTML comment markers used elsewhere.
        /// </summary>
        [ComplexEmailTag(Start =  "{{details_start_billing}}", End = "{{details_end_billing}}")]
        public Boolean BillingInvoice { get; set; }

        [SimpleEmailTag(Name = "{{plan_name}}")]
        public String PlanName { get; set; }

        [SimpleEmailTag(Name = "{{newplan_name}}")]
        public String SwitchPlanName { get; set; }
    }
}
