using System;
using System.Linq;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.BillingConfig;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The tax of a price by the tax rules a form names (their ids, comma-separated).
    /// </summary>
    public class TaxController : BaseController
    {
        #region Tax cost

        /// <summary>
        /// The rules named in taxCodes and their rates' total (a percentage of the price after the
        /// discount); isSuccessResult is E200 when every code names a rule the back end keeps.
        /// </summary>
        public TaxPricingDetailsModel UpdateTaxCost(string taxCodes, decimal price, bool isTaxInclusive, decimal hosting, decimal discountPercentage, out int isSuccessResult)
        {
            var codes = (taxCodes ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.Trim()).ToList();
            var rules = (new TaxRulesServiceClient().GetTaxRuleList().TaxRules ?? Enumerable.Empty<TaxRuleModel>())
                .Where(rule => codes.Contains(rule.TaxRuleId.ToString())).ToList();
            isSuccessResult = rules.Count == codes.Count ? StatusCodes.E200 : 0;
            var first = rules.FirstOrDefault() ?? new TaxRuleModel();
            return new TaxPricingDetailsModel
            {
                TaxCode = string.Join(",", rules.Select(rule => rule.TaxRuleId)),
                TotalTax = rules.Sum(rule => rule.TaxRate),
                Tax = new TaxIdModel { TaxId = first.TaxRuleId },
                BillingDetails = new TaxBillingDetailsModel { BillingCode = first.TaxRuleName }
            };
        }

        #endregion
    }
}
