using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Site and subsite calls share one module path and differ by action.
    /// </summary>
    public class SharePointSitesServiceClient : ServiceClientBase
    {
        #region Public_Methods

        /// <summary>
        /// Blocks on Result until the body is read and deserialized into the site model.
        /// </summary>
        public SharePointSiteModel GetSiteDetail(int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.GET_SITE_DETAIL + "?siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            // The status code is captured but never examined before the body is parsed.
            HttpStatusCode response = output.StatusCode;
            SharePointSiteModel _Output = output.Content.ReadAsAsync<SharePointSiteModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Search criteria go in the body, so listing uses POST.
        /// </summary>
        public SharePointSitesModel GetAllSites(SharePointSitesSearchModel searchModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.GET_ALL_SITES;
            HttpResponseMessage output = Post(serviceUrl, searchModel);
            SharePointSitesModel _Output = output.Content.ReadAsAsync<SharePointSitesModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Returns the model sent back by the service, not the instance passed in.
        /// </summary>
        public SharePointSiteModel AddSite(SharePointSiteModel inputModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.ADD_SITE;
            HttpResponseMessage output = Post(serviceUrl, inputModel);
            SharePointSiteModel _Output = output.Content.ReadAsAsync<SharePointSiteModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Subsites have their own search model and action, separate from top-level sites.
        /// </summary>
        public SharePointSubSitesModel GetAllSubSites(SharePointSubSitesSearchModel searchModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.GET_ALL_SUBSITES;
            HttpResponseMessage output = Post(serviceUrl, searchModel);
            SharePointSubSitesModel _Output = output.Content.ReadAsAsync<SharePointSubSitesModel>().Result;
            return _Output;
        }

        public SharePointSubSiteModel AddSharePointSubSite(SharePointSubSiteModel inputModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.ADD_SUBSITE;
            HttpResponseMessage output = Post(serviceUrl, inputModel);
            SharePointSubSiteModel _Output = output.Content.ReadAsAsync<SharePointSubSiteModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The site id is in the query string and the POST carries no body.
        /// </summary>
        public StatusModel DeleteSite(int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.DELETE_SP_SITE + "?siteId=" + siteId;
            HttpResponseMessage output = Post(serviceUrl, null);
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Statistics are keyed by a subsite id, not a top-level site id.
        /// </summary>
        public SharePointUsageInfoModel GetSiteStats(int subSiteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.GET_STATS + "?subSiteId=" + subSiteId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointUsageInfoModel _Output = output.Content.ReadAsAsync<SharePointUsageInfoModel>().Result;
            return _Output;
        }

        /// <summary>
        /// As with GetSiteDetail, the status code is read but not used.
        /// </summary>
        public SharePointSubSiteModel GetSubSiteDetail(int subSiteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPSites.BASE_SHARE_POINT_SITE_URL + Actions.SPSites.GET_SUBSITE_DETAIL + "?subSiteId=" + subSiteId;
            HttpResponseMessage output = Get(serviceUrl);
            HttpStatusCode response = output.StatusCode;
            SharePointSubSiteModel _Output = output.Content.ReadAsAsync<SharePointSubSiteModel>().Result;
            return _Output;
        }

        #endregion
    }
}
