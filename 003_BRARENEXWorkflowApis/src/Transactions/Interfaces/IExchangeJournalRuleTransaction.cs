/*
 * Declares the setup, search, deletion and enable/disable calls for organization journal rules.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeJournalRuleTransaction
    {
        ExchangeJournalRuleDto SetupOrganizationJournalRule(ExchangeJournalRuleDto jRuleDetails);
        ExchangeJournalRulesDto GetAllJournalRules(ExchangeJournalRuleSearchDto searchDto);
        /// <summary>
        /// Takes an organization id, not a rule id.
        /// </summary>
        StatusDto DeleteJournalRule(int organizationId, int apiUserId);
        StatusDto EnableDisableJournalRule(ExchangeJournalRuleEnableDisableDto input);
    }
}
