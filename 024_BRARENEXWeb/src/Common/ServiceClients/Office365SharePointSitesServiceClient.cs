using System.Net.Http;
using BRARENEX.Web.Common.Extensions;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// All members return null, so site lookups, the added site and delete status must each be
    /// null-checked by callers.
    /// </summary>
    public class Office365SharePointSitesServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the site detail.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        public SharePointSiteModel GetOffice365SharePointSiteDetail(int siteId)
        {
            return null;
        }

        /// <summary>
        /// Gets all sites.
        /// </summary>
        public SharePointSitesModel GetAllSites(SharePointSitesSearchModel searchModel)
        {
            return null;
        }

        /// <summary>
        /// Adds the site.
        /// </summary>
        /// <param name="inputModel">The input model.</param>
        public Office365SharePointSiteModel AddOffice365SharePointSite(Office365SharePointSiteModel inputModel)
        {
            // Returns null instead of the added site, so callers cannot read back any identifier
            // assigned to the new site.
            return null;
        }

        /// <summary>
        /// Deletes the site.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        public StatusModel DeleteOffice365SharePointSite(int siteId)
        {
            // No status is produced, so a delete of an unknown or zero identifier looks the same
            // as any other call.
            return null;
        }

        /// <summary>        
        /// Gets the site roles.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        public SharePointRoleListModel GetOffice365SharePointSiteRoles(int siteId)
        {
            return null;
        }

        /// <summary>        
        /// Gets the tenant detail.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        public SharePointOnlineTenantDetailsModel GetOffice365SharePointSiteTenantDetail(int organizationId)
        {
            // Keyed by organization rather than site; always null for any organization identifier.
            return null;
        }
    }
}
