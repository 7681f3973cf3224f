/*
 * Carries a list of tax rules with a TotalRecords count, plus the inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    public class TaxRulesDto : StatusDto
    {

        public IList<TaxRuleDto> TaxRules { get; set; }

        public int TotalRecords { get; set; }
    }
}
