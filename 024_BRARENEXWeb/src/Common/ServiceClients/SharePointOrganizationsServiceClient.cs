using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Organization calls on the back end's organizations/sharepoint routes through the base class.
    /// </summary>
    public class SharePointOrganizationsServiceClient : ServiceClientBase
    {
        #region Public_Methods

        public SharePointOrganizationsModel GetAllOrganizations(SharePointOrganizationSearchModel orgSearch)
        {
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointOrganization.GetAll, orgSearch);
            SharePointOrganizationsModel _Output = GetResultModel<SharePointOrganizationsModel>(output);
            return _Output;
        }

        public SharePointOrganizationModel GetOrganizationsDetail(int organizationId)
        {
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointOrganization.GetById(organizationId));
            SharePointOrganizationModel _Output = GetResultModel<SharePointOrganizationModel>(output);
            return _Output;
        }

        /// <summary>
        /// The id is part of the route, so the delete carries no body.
        /// </summary>
        public StatusModel DeleteOrganization(int organizationId)
        {
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SharePointOrganization.Delete(organizationId).Route));
        }

        /// <summary>
        /// The SharePoint organizations the user owns.
        /// </summary>
        public IList<SharePointOrganizationModel> GetUserSharePointOrganizations(int userId)
        {
            var organizations = GetAllOrganizations(new SharePointOrganizationSearchModel { OwnerId = userId });
            return organizations?.Organizations ?? new List<SharePointOrganizationModel>();
        }

        /// <summary>
        /// What the farm's organizations were given: the site collections (shared sites), the content
        /// database quota of their sites (MB) and the web applications their sites are on. For the
        /// application servers (Roles.APA) each organization is one utilization; for any other
        /// serverRole the farm is one, its organizations' sites together (nothing assigned while it
        /// has none), whose quota the page shows.
        /// </summary>
        public FarmStatsModel GetSharePointFarmStats(string serverRole)
        {
            var organizations = GetAllOrganizations(new SharePointOrganizationSearchModel())?.Organizations ?? new List<SharePointOrganizationModel>();
            var sites = GetResultModel<SharePointSitesModel>(GetResponse(ApiRoutes.SharePointSites.GetAll, new SharePointSitesSearchModel()))?.SPSites ?? new List<SharePointSiteModel>();
            FarmResourceUtilizationModel Utilization(int organizationId, string name, IList<SharePointSiteModel> ownSites) => new FarmResourceUtilizationModel
            {
                Organization = new FarmOrganizationModel { OrganizationId = organizationId, Name = name },
                Resources = new List<FarmResourceModel>
                {
                    new FarmResourceModel { ResourceName = ResourceUsageConstants.SHAREDSITE_COUNT, ResourceUnit = "#", Assigned = ownSites.Count },
                    new FarmResourceModel { ResourceName = ResourceUsageConstants.CONTENT_DATASIZE, ResourceUnit = "MB", Assigned = ownSites.Sum(site => site.DatabaseStorageSize) },
                    new FarmResourceModel { ResourceName = ResourceUsageConstants.WEB_APPLICATIONS, ResourceUnit = "#", Assigned = ownSites.Select(site => site.WebApplication).Where(w => !string.IsNullOrEmpty(w)).Distinct().Count() }
                }
            };
            if (!string.Equals(serverRole, Enums.Roles.APA.ToString(), System.StringComparison.OrdinalIgnoreCase))
            {
                var farmSites = sites.Where(site => organizations.Any(organization => organization.OrganizationId == site.OrganizationId)).ToList();
                return new FarmStatsModel { FarmResourceUtilizations = new List<FarmResourceUtilizationModel> { Utilization(0, "SharePoint farm", farmSites) } };
            }
            return new FarmStatsModel
            {
                FarmResourceUtilizations = organizations.Select(organization =>
                    Utilization(organization.OrganizationId, organization.SystemName, sites.Where(site => site.OrganizationId == organization.OrganizationId).ToList())).ToList()
            };
        }

        #endregion
    }
}
