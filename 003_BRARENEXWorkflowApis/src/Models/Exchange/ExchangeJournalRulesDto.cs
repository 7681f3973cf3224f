/*
 * A page of journal rules; the list starts null, and TotalRecords is kept apart from its Count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeJournalRulesDto : StatusDto
    {
        public List<ExchangeJournalRuleDto> JournalRules { get; set; }

        public int TotalRecords { get; set; }
    }
}
