/*
 * Declares adding, updating, deleting and looking up tax rules. Listing takes a TaxRuleDto as its
 * input instead of a separate search type.
 */
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ITaxRuleTransaction
    {
        TaxRuleDto AddTaxRule(TaxRuleDto taxRule);

        StatusDto UpdateTaxRule(TaxRuleDto taxRule);

        StatusDto DeleteTaxRule(int taxRuleId, int apiUserId);

        TaxRuleDto GetTaxRuleDetails(int taxRuleId);

        TaxRulesDto GetAllTaxRules(TaxRuleDto taxRulesDto);
    }
}
