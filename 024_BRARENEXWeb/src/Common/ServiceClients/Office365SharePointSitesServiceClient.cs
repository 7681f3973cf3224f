using System.Net.Http;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Office 365 SharePoint sites through the back end's office365/sharepoint-sites routes.
    /// </summary>
    public class Office365SharePointSitesServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the site detail.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        public SharePointSiteModel GetOffice365SharePointSiteDetail(int siteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointSitesController.GetSiteDetails);
            url.AddParameter("sharePointSiteId", siteId);
            return HttpRequestHelper<SharePointSiteModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Gets all sites.
        /// </summary>
        public SharePointSitesModel GetAllSites(SharePointSitesSearchModel searchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointSitesController.GetAllSites);
            return HttpRequestHelper<SharePointSitesModel, SharePointSitesSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Adds the site.
        /// </summary>
        /// <param name="inputModel">The input model.</param>
        public Office365SharePointSiteModel AddOffice365SharePointSite(Office365SharePointSiteModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointSitesController.AddSite);
            return HttpRequestHelper<Office365SharePointSiteModel, Office365SharePointSiteModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Deletes the site.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        public StatusModel DeleteOffice365SharePointSite(int siteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointSitesController.DeleteSite);
            url.AddParameter("sharePointSiteId", siteId);
            // the answer's HTTP status tells whether the site was deleted (the back end writes no success flag)
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>        
        /// Gets the site roles.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        public SharePointRoleListModel GetOffice365SharePointSiteRoles(int siteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointSitesController.GetSiteRoles);
            url.AddParameter("sharePointSiteId", siteId);
            return HttpRequestHelper<SharePointRoleListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>        
        /// Gets the tenant detail.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        public SharePointOnlineTenantDetailsModel GetOffice365SharePointSiteTenantDetail(int organizationId)
        {
            // Keyed by organization rather than site.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointSitesController.GetTenantDetails);
            url.AddParameter("organizationId", organizationId);
            return HttpRequestHelper<SharePointOnlineTenantDetailsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
