/*
 * Relays the web layer's application settings calls for the Sitepro and SpamExperts integrations
 * to the applications microservice. Each method builds one URL from the configured base address
 * and a route constant on ApplicationsController, adds any parameter, and sends a single request
 * through HttpRequestHelper, returning its typed result unchanged. Saves are PUTs that send the
 * model and get a model back. Reads are GETs keyed by a user id or a domain id, or by a search
 * model for the domain list. Only DisableSpamExpertsDomain goes through the base class's
 * SendStatus and adjusts its result.
 */
namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Web;

    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.Logging;
    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Web.Resources.Controllers;
    using BRARENEX.Web.Models.Applications;
    using BRARENEX.Web.Models.Shared;

    public class ApplicationsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Read from the web configuration when the client is constructed, and every URL in this
        /// class is built on it.
        /// </summary>
        private readonly string _microServiceAPI = WebConfig.ApplicationsMicroServiceAPIURI;

        public SiteproModel SaveSiteproConf(SiteproModel sitepro)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.SaveSiteproConf);
            // This is a PUT with the full model as the body, and the object returned carries the
            // service's answer rather than the one passed in.
            var response = HttpRequestHelper<SiteproModel, SiteproModel>.Instance.Urlsetting(url, sitepro)
                                            .HttpMethod(HttpMethod.Put).Run();
            return response;
        }

        public SiteproModel GetSiteproDetails(int userId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.GetSiteproDetails);
            // Settings are keyed by the user id rather than by an application id, and
            // GetSpamExpertsDetails reads the same way.
            url.AddParameter("userId", userId);
            var result = HttpRequestHelper<SiteproModel, object>.Instance.Urlsetting(url)
                                         .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public SpamExpertsConfigModel SaveSpamExpertsConf(SpamExpertsConfigModel spamExpertsConfig)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.SaveSpamExpertsConf);
            var response = HttpRequestHelper<SpamExpertsConfigModel, SpamExpertsConfigModel>.Instance.Urlsetting(url, spamExpertsConfig)
                                 .HttpMethod(HttpMethod.Put).Run();
            return response;
        }

        public SpamExpertsConfigModel GetSpamExpertsDetails(int userId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.GetSpamExpertsDetails);
            url.AddParameter("userId", userId);
            var result = HttpRequestHelper<SpamExpertsConfigModel, object>.Instance.Urlsetting(url)
                                         .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public SpamExpertsDomainModel GetSpamExpertsDomainsDetails(int spamexpertsDomainId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.GetSpamExpertsDomainsDetails);
            // A single domain is fetched by its id, which is the same id DisableSpamExpertsDomain
            // takes.
            url.AddParameter("spamExpertsDomainId", spamexpertsDomainId);
            var result = HttpRequestHelper<SpamExpertsDomainModel, object>.Instance.Urlsetting(url)
                                         .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public SpamExpertsDomainsModel GetAllSpamExpertsDomains(SpamExpertsDomainsSearchModel domainsSearch)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.GetAllSpamExpertsDomains);
            // The search model travels with the GET, and the helper's domain list model is
            // returned as is.
            var spamExpertsDomainsResult = HttpRequestHelper<SpamExpertsDomainsModel, SpamExpertsDomainsSearchModel>.Instance.Urlsetting(url, domainsSearch)
                                         .HttpMethod(HttpMethod.Get).Run();
            return spamExpertsDomainsResult;
        }

        public SpamExpertsDomainModel EnableSpamExpertsDomain(EnableSpamExpertsDomainModel enableMailModel)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.EnableSpamExpertsDomain);
            // Enabling POSTs the whole EnableSpamExpertsDomainModel and returns the domain as the
            // service answers it.
            var result = HttpRequestHelper<SpamExpertsDomainModel, EnableSpamExpertsDomainModel>.Instance.Urlsetting(url, enableMailModel)
                                         .HttpMethod(HttpMethod.Post).Run();
            return result;
        }

        /// <summary>
        /// Takes the mail domain name, not an id, and sends it in the route of the PUT.
        /// </summary>
        public SpamExpertsWebAccessModel RefreshOCA(string mailDomainName)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.RefreshOCA);
            url.AddParameter("mailDomainName", mailDomainName);
            // No body is sent, so the domain name is the only input, and the answer is the web
            // access model.
            var result = HttpRequestHelper<SpamExpertsWebAccessModel, object>.Instance.Urlsetting(url)
                                         .HttpMethod(HttpMethod.Put).Run();
            return result;
        }

        /// <summary>
        /// Disabling goes over DELETE with the id in the route, while enabling POSTs a full model and
        /// returns the domain.
        /// </summary>
        public StatusModel DisableSpamExpertsDomain(int spamExpertsDomainId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ApplicationsController.DisableSpamExpertsDomain);
            url.AddParameter("spamExpertsDomainId", spamExpertsDomainId);
            // the answer's HTTP status tells whether the domain was released (the back end writes no
            // success flag); a domain not found comes back as a 200 with its ErrorCode
            var result = SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
            // Success needs both a success status and no ErrorCode. IsSuccess true with ErrorCode
            // set becomes false, true with a null or empty ErrorCode stays true, and false stays
            // false.
            result.IsSuccess = result.IsSuccess && string.IsNullOrEmpty(result.ErrorCode);
            return result;
        }
    }
}
