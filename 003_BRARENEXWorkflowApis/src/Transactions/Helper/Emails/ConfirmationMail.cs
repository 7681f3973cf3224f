/*
 * Holds an item name and a link, each tagged with a {{...}} token name through SimpleEmailTag.
 */
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class ConfirmationMail
    {
        [SimpleEmailTag(Name = "{{item_name}}")]
        public string ItemName { get; set; }

        [SimpleEmailTag(Name = "{{link}}")]
        public string Link { get; set; }
    }
}
