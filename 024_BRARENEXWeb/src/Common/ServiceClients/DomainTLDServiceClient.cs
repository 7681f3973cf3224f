using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.DomainTLDs;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The TLDs sold and their prices by number of years through the back end's domain-tlds routes.
    /// </summary>
    public class DomainTLDServiceClient : ServiceClientBase
    {
        public DomainTLDsModel GetAllDomainTLDs(DomainTLDSearchModel searchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainTLDController.GetAllDomainTLDs);
            return HttpRequestHelper<DomainTLDsModel, DomainTLDSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public DomainTLDModel GetTLDDetails(int tldId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainTLDController.GetTLDDetails).AddParameter("tldId", tldId);
            return HttpRequestHelper<DomainTLDModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Adds the TLD (TLDId 0) or updates it; the back end answers the TLD saved.
        /// </summary>
        public DomainTLDModel SaveTLD(DomainTLDModel tld)
        {
            return tld.TLDId > 0
                ? SendStatus<DomainTLDModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, DomainTLDController.UpdateTLD).AddParameter("tldId", tld.TLDId), tld)
                : SendStatus<DomainTLDModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, DomainTLDController.AddTLD), tld);
        }

        public StatusModel DeleteTLD(int tldId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainTLDController.DeleteTLD).AddParameter("tldId", tldId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }
    }
}
