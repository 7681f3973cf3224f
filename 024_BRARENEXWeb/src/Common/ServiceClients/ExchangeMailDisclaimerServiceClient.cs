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
    /// Wraps the organisation mail disclaimer operations; each call names the organisation by its
    /// OrganizationId.
    /// </summary>
    public class ExchangeMailDisclaimerServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Get all Email Disclaimers
        /// </summary>
        public ExchangeMailDisclaimersModel GetAllExchangeMailDisclaimer(ExchangeMailDisclaimerSearchModel searchModel)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeMailDisclaimerController.GetAllExchangeMailDisclaimer);
            url.AddParameter("organizationId", searchModel.OrganizationId);
            return HttpRequestHelper<ExchangeMailDisclaimersModel, ExchangeMailDisclaimerSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// ADD Email Disclaimer
        /// </summary>
        public ExchangeMailDisclaimerModel AddExchangeMailDisclaimer(ExchangeMailDisclaimerModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeMailDisclaimerController.AddExchangeMailDisclaimer);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            // a refusal (the Exchange server's) carries its reason
            return SendStatus<ExchangeMailDisclaimerModel>(System.Net.Http.HttpMethod.Post, url, inputModel);
        }

        /// <summary>
        /// Update Email Disclaimer
        /// </summary>
        public StatusModel UpdateExchangeMailDisclaimer(ExchangeMailDisclaimerModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeMailDisclaimerController.UpdateExchangeMailDisclaimer);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, inputModel);
        }

        /// <summary>
        /// Delete Email Disclaimer
        /// </summary>
        public StatusModel DeleteJMailDisclaimer(int organizationId)
        {
            // Takes an organizationId, not a disclaimer id: an organisation has one disclaimer.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeMailDisclaimerController.DeleteMailDisclaimer);
            url.AddParameter("organizationId", organizationId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Enable/Disable Email Disclaimer
        /// </summary>
        public StatusModel EnableDisableMailDisclaimer(ExchangeMailDisclaimerModel inputModel)
        {
            // One method serves both enable and disable, with the model carrying the choice
            // (IsDisabled).
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeMailDisclaimerController.EnableDisableMailDisclaimer);
            url.AddParameter("organizationId", inputModel.OrganizationId);
            return HttpRequestHelper<StatusModel, ExchangeMailDisclaimerModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        #endregion
    }
}
