/*
 * Declares Exchange blocked-domain rule operations: add, list, read, update, delete, and enable or
 * disable.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeBlockedDomainRuleTransaction
    {

        ExchangeBlockedDomainRuleDto AddBlockedDomainRule(ExchangeBlockedDomainRuleDto jRuleDetails);

        ExchangeBlockedDomainRulesDto GetAllBlockedDomainRules(ExchangeBlockedDomainRuleSearchDto searchDto);

        /// <summary>
        /// Takes an organization id rather than a rule id, as GetBlockedDomainRuleDetails does.
        /// </summary>
        StatusDto DeleteBlockedDomainRule(int organizationId, int apiUserId);

        StatusDto EnableDisableBlockedDomainRule(ExchangeBlockedDomainEnableDisableDto input);

        ExchangeBlockedDomainRuleDto UpdateBlockedDomainRule(ExchangeBlockedDomainRuleDto blockedDomainRuleDetails);

        ExchangeBlockedDomainRuleDto GetBlockedDomainRuleDetails(int organizationId);

     }
}
