/*
 * Calls the back end's SharePoint site routes through the base class. Reads pass an ApiRoutes
 * entry to GetResponse and let GetResultModel turn the answer into the wanted model. Writes pass
 * an HcUriBuilder on the configured service root to SendStatus. Sites and subsites share routes: a
 * subsite's detail uses the same GetById route as a site, and DeleteSite removes either. The
 * methods keep no state between calls.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class SharePointSitesServiceClient : ServiceClientBase
    {
        #region Public_Methods

        public SharePointSiteModel GetSiteDetail(int siteId)
        {
            // ApiRoutes.SharePointSites.GetById places the id in the route.
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointSites.GetById(siteId));
            HttpStatusCode response = output.StatusCode;
            SharePointSiteModel _Output = GetResultModel<SharePointSiteModel>(output);
            return _Output;
        }

        public SharePointSitesModel GetAllSites(SharePointSitesSearchModel searchModel)
        {
            // The search model goes along with the route, so its fields shape which sites come
            // back.
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointSites.GetAll, searchModel);
            SharePointSitesModel _Output = GetResultModel<SharePointSitesModel>(output);
            return _Output;
        }

        public SharePointSiteModel AddSite(SharePointSiteModel inputModel)
        {
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<SharePointSiteModel>(HttpMethod.Post, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SharePointSites.Add.Route), inputModel);
        }

        public SharePointSubSitesModel GetAllSubSites(SharePointSubSitesSearchModel searchModel)
        {
            // Subsites have their own listing route, filtered by the search model's fields.
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointSites.GetAllSubSites, searchModel);
            SharePointSubSitesModel _Output = GetResultModel<SharePointSubSitesModel>(output);
            return _Output;
        }

        public SharePointSubSiteModel AddSharePointSubSite(SharePointSubSiteModel inputModel)
        {
            // the back end sends no success flag: the outcome is the answer's status
            var url = new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SharePointSites.AddSubSite.Route);
            // ParentSiteId is added to the URL as a parameter, and it also stays in the posted
            // model. For example, parent 4 adds ParentSiteId=4.
            url.AddParameter("ParentSiteId", inputModel.ParentSiteId);
            return SendStatus<SharePointSubSiteModel>(HttpMethod.Post, url, inputModel);
        }

        /// <summary>
        /// The site id is part of the route, so the delete carries no body; a subsite is deleted the same way.
        /// </summary>
        public StatusModel DeleteSite(int siteId)
        {
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SharePointSites.Delete(siteId).Route));
        }

        public SharePointUsageInfoModel GetSiteStats(int subSiteId)
        {
            // The usage figures are asked for by the id given, through the GetStats route.
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointSites.GetStats(subSiteId));
            SharePointUsageInfoModel _Output = GetResultModel<SharePointUsageInfoModel>(output);
            return _Output;
        }

        public SharePointSubSiteModel GetSubSiteDetail(int subSiteId)
        {
            // This uses the same GetById route as GetSiteDetail; only the model the answer is read
            // into differs.
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointSites.GetById(subSiteId));
            HttpStatusCode response = output.StatusCode;
            SharePointSubSiteModel _Output = GetResultModel<SharePointSubSiteModel>(output);
            return _Output;
        }

        #endregion
    }
}
