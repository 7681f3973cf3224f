namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.MailDomain;
    using BRARENEX.Web.Resources.Controllers;

    /// <summary>
    /// The mail domains a user can pick from on the spam filter pages.
    /// </summary>
    public class DomainsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The user's mail domains, read from the back end's mail domain list (the search is sent
        /// as the query of a GET).
        /// </summary>
        public MailDomainsModel GetForIndexPage(int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainsController.GetForIndexPage);
            var result = HttpRequestHelper<MailDomainsModel, MailDomainSearchModel>.Instance.Urlsetting(url, new MailDomainSearchModel { UserId = userId })
                                         .HttpMethod(HttpMethod.Get).Run();
            return result;
        }
    }
}
