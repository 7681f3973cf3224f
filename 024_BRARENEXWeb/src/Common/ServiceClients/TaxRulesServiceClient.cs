using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Add returns the saved TaxRuleModel, while update and delete return only a StatusModel.
    /// </summary>
    public class TaxRulesServiceClient : ServiceClientBase
    {
        public TaxRuleModel AddTaxRule(TaxRuleModel taxRule)
        {
            var url = GetServiceUrl("Post") + "/TaxRule/AddTaxRule";
            return PostAsync<TaxRuleModel>(url, taxRule);
        }
        public StatusModel UpdateTaxRule(TaxRuleModel taxRule)
        {
            var url = GetServiceUrl("Post") + "/TaxRule/UpdateTaxRule";
            return PostAsync<StatusModel>(url, taxRule);
        }

        public TaxRulesModel GetTaxRuleList()
        {
            var url = GetServiceUrl("Get") + "/TaxRule/GetTaxRuleList";
            return Get<TaxRulesModel>(url);
        }
        public TaxRulesModel GetOwnerTaxRuleList()
        {
            var url = GetServiceUrl("Get") + "/TaxRule/GetOwnerTaxRuleList";
            return Get<TaxRulesModel>(url);
        }
        public StatusModel DeleteTaxRule(int taxRuleId)
        {
            // The id goes in the query string with an empty body; for example, 42 gives
            // "/TaxRule/DeleteTaxRule?taxRuleId=42".
            var url = GetServiceUrl("Post") + "/TaxRule/DeleteTaxRule?taxRuleId=" + taxRuleId;
            return PostAsync<StatusModel>(url, null);
        }
        public TaxRuleModel GetTaxRuleDetails(int taxRuleId)
        {
            // Here the id is a path segment, so 42 gives "/TaxRule/GetTaxRuleDetails/42".
            var url = GetServiceUrl("Get") + "/TaxRule/GetTaxRuleDetails/" + taxRuleId;
            return Get<TaxRuleModel>(url);
        }

    }
}
