/*
 * One tax row for the tax block of AddOnInvoiceDetail, giving the rule name and its rate as text.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using BRARENEX.Workflow.Apis.Attributes;

    public class AddOnTaxDetail
    {
        [SimpleEmailTag(Name = "{{tax_name}}")]
        public string TaxRuleName { get; set; }

        [SimpleEmailTag(Name = "{{tax_percentage}}")]
        public string TaxRate { get; set; }
    }
}
