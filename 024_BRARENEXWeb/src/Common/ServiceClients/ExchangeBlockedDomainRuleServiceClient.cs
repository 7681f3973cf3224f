#region References

using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Wraps the organisation blocked domain rule operations; an organisation has one rule, named by
    /// its OrganizationId.
    /// </summary>
    public class ExchangeBlockedDomainRuleServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Get all Blocked Domain Rules
        /// </summary>
        public ExchangeBlockedDomainRulesModel GetExchangeBlockedDomainRules(ExchangeBlockedDomainReulesSearchModel searchModel)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeBlockedDomainRuleController.GetExchangeBlockedDomainRules);
            return HttpRequestHelper<ExchangeBlockedDomainRulesModel, ExchangeBlockedDomainReulesSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Get the Blocked Domain Rule of an organization
        /// </summary>
        public ExchangeBlockedDomainRuleModel GetExchangeBlockedDomain(int organizationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeBlockedDomainRuleController.GetBlockedDomainRuleDetails);
            url.AddParameter("organizationId", organizationId);
            return HttpRequestHelper<ExchangeBlockedDomainRuleModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Add Blocked Domain Rule
        /// </summary>
        public StatusModel AddExchangeBlockedDomain(ExchangeBlockedDomainRuleModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeBlockedDomainRuleController.AddExchangeBlockedDomainRule);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, inputModel);
        }

        /// <summary>
        /// Update Blocked Domain Rule
        /// </summary>
        public StatusModel EditExchangeBlockedDomain(ExchangeBlockedDomainRuleModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeBlockedDomainRuleController.UpdateExchangeBlockedDomainRule);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, inputModel);
        }

        /// <summary>
        /// Delete Blocked Domain Rule
        /// </summary>
        public StatusModel DeleteExchangeBlockedDomain(int organizationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeBlockedDomainRuleController.DeleteExchangeBlockedDomainRule);
            url.AddParameter("organizationId", organizationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>
        /// Enable/Disable Blocked Domain Rule
        /// </summary>
        public StatusModel UpdateEnableExchangeBlockedDomain(int organizationId, bool isEnabled)
        {
            // The body carries the choice (Enabled) and the organization.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeBlockedDomainRuleController.EnableDisableExchangeBlockedDomainRule);
            url.AddParameter("organizationId", organizationId);
            var inputModel = new ExchangeBlockedDomainRuleModel { OrganizationId = organizationId, Enabled = isEnabled };
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, inputModel);
        }

        #endregion
    }
}
