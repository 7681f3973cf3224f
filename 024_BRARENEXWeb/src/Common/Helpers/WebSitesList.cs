using System.Web;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Website;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The websites the file manager works on, by id: each read from the back end (websites/{id},
    /// with the signed-in user's rights) once per request and kept for the rest of it, with the
    /// folder being browsed.
    /// </summary>
    public static class WebSitesList
    {
        public static WebsiteModels WsModels { get; } = new WebsiteModels();

        public class WebsiteModels
        {
            /// <summary>
            /// The website, or null when it is not there or not the user's.
            /// </summary>
            public WebsiteModel this[int websiteId]
            {
                get
                {
                    if (websiteId <= 0)
                        return null;
                    var items = HttpContext.Current == null ? null : HttpContext.Current.Items;
                    var key = "WebSitesList." + websiteId;
                    if (items != null && items.Contains(key))
                        return (WebsiteModel)items[key];
                    var website = new WebsitesServiceClient().GetWebsiteDetails(websiteId);
                    if (items != null)
                        items[key] = website;
                    return website;
                }
            }
        }
    }
}
