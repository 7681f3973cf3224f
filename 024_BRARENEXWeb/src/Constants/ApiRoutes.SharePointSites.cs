using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// SharePoint site collections and subsites (SharePointSiteController, prefix "sharepoint/sites").
        /// </summary>
        public static class SharePointSites
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "sharepoint/sites");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "sharepoint/sites");
            public static readonly ApiRoute GetAllSubSites = new ApiRoute(HttpMethod.Get, "sharepoint/sites/{SiteId}/subsites");
            public static readonly ApiRoute AddSubSite = new ApiRoute(HttpMethod.Post, "sharepoint/sites/{ParentSiteId}/subsites");

            public static ApiRoute GetById(int siteId)
            {
                return new ApiRoute(HttpMethod.Get, "sharepoint/sites/" + siteId);
            }

            public static ApiRoute Delete(int siteId)
            {
                return new ApiRoute(HttpMethod.Delete, "sharepoint/sites/" + siteId);
            }

            public static ApiRoute GetStats(int siteId)
            {
                return new ApiRoute(HttpMethod.Get, "sharepoint/sites/" + siteId + "/stats");
            }
        }
    }
}
