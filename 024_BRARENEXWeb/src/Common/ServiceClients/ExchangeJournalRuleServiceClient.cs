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
    /// Wraps the organisation journal rule operations; an organisation has one journal rule, named
    /// by its OrganizationId.
    /// </summary>
    public class ExchangeJournalRuleServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Get all Journal Rules
        /// </summary>
        public ExchangeJournalRulesModel GetAllExchangeJournalRules(ExchangeJournalRuleSearchModel searchModel)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeJournalRuleController.GetAllExchangeJournalRules);
            return HttpRequestHelper<ExchangeJournalRulesModel, ExchangeJournalRuleSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Add Journal Rule
        /// </summary>
        public StatusModel AddExchangeJournalRule(ExchangeJournalRuleModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeJournalRuleController.AddExchangeJournalRule);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            return HttpRequestHelper<StatusModel, ExchangeJournalRuleModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Delete Journal Rule
        /// </summary>
        public StatusModel DeleteExchangeJournalRule(int organizationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeJournalRuleController.DeleteExchangeJournalRule);
            url.AddParameter("organizationId", organizationId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Enable/Disable Journal Rule
        /// </summary>
        public StatusModel EnableDisableExchangeJournalRule(ExchangeJournalRuleModel inputModel)
        {
            // The model carries the choice (EnableJournalRule).
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeJournalRuleController.EnableDisableExchangeJournalRule);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            return HttpRequestHelper<StatusModel, ExchangeJournalRuleModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        #endregion
    }
}
