/*
 * Pairs a domain name with a consumed count, each property tagged with its email placeholder
 * token.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    public class DomainUsageList
    {
        [SimpleEmailTag(Name = "{{domain_name}}")]
        public string DomainName { get; set; }

        [SimpleEmailTag(Name = "{{domain_consumed}}")]
        public int DomainUsedQty { get; set; }
    }
}
