/*
 * A paged list of tax rules with its total count, and a search model that only carries paging.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class TaxRulesModel:PaginationModel
    {
        public IList<TaxRuleModel> TaxRules { get; set; }
        public int TotalRecords { get; set; }
    }
    public class TaxRuleSearchModel : PaginationModel
    {
    }
}
