/*
 * A page of blocked-domain rules; the list starts null, and TotalRecords is set apart from it, so
 * it need not equal its Count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeBlockedDomainRulesDto : StatusDto
    {
        public List<ExchangeBlockedDomainRuleDto> BlockedDomainRules { get; set; }

        public int TotalRecords { get; set; }
    }
}
