using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Shared;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Tax rules on the back end's billing/tax-rules routes. Add returns the saved TaxRuleModel (its new
    /// TaxRuleId), while update and delete return only a StatusModel; all three say IsSuccess from the back end's
    /// status.
    /// </summary>
    public class TaxRulesServiceClient : ServiceClientBase
    {
        private const string TaxRules = "billing/tax-rules";

        public TaxRuleModel AddTaxRule(TaxRuleModel taxRule)
        {
            return SendStatus<TaxRuleModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, TaxRules), taxRule);
        }
        public StatusModel UpdateTaxRule(TaxRuleModel taxRule)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TaxRules + "/{taxRuleId}").AddParameter("taxRuleId", taxRule.TaxRuleId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, taxRule);
        }

        /// <summary>
        /// The signed-in owner's own rules.
        /// </summary>
        public TaxRulesModel GetTaxRuleList()
        {
            return HttpRequestHelper<TaxRulesModel, object>.Instance.Urlsetting(new HcUriBuilder(WebConfig.ServiceRootUrl, TaxRules))
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The rules of the owner that bills the signed-in user.
        /// </summary>
        public TaxRulesModel GetOwnerTaxRuleList()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TaxRules).AddParameter("ownerTaxRules", true);
            return HttpRequestHelper<TaxRulesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
        public StatusModel DeleteTaxRule(int taxRuleId)
        {
            // The id is a path segment, so 42 gives "billing/tax-rules/42".
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TaxRules + "/{taxRuleId}").AddParameter("taxRuleId", taxRuleId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }
        public TaxRuleModel GetTaxRuleDetails(int taxRuleId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TaxRules + "/{taxRuleId}").AddParameter("taxRuleId", taxRuleId);
            return HttpRequestHelper<TaxRuleModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

    }
}
