/*
 * Carries a customer's allocated, consumed and remaining quantities, each tagged with its email
 * placeholder token.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    public class UsageReport
    {
        [SimpleEmailTag(Name = "{{customer_name}}")]
        public string UserName { get; set; }

        [SimpleEmailTag(Name = "{{total_allocated}}")]
        public int AllocatedQuantity { get; set; }

        [SimpleEmailTag(Name = "{{total_consumed}}")]
        public int ConsumedQuantity { get; set; }

        /// <summary>
        /// Set on its own; nothing here computes it from the allocated and consumed totals.
        /// </summary>
        [SimpleEmailTag(Name = "{{total_left}}")]
        public int RemainingQuantity { get; set; }
    }
}
