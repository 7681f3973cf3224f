/*
 * Links an invoice id to one tax rule's id, name and decimal rate, alongside StatusDto's members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceTaxDetailsDto : StatusDto
    {
        public int InvoiceId { get; set; }
        public int TaxRuleId { get; set; }
        public decimal TaxRate { get; set; }
        public string TaxRuleName { get; set; }
    }
}
