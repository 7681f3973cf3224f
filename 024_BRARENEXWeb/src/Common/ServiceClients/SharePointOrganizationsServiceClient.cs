using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.Session;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Organization calls share one module path and read the body as the return type, blocking on
    /// Result.
    /// </summary>
    public class SharePointOrganizationsServiceClient : ServiceClientBase
    {
        #region Public_Methods

        /// <summary>
        /// The search criteria travel in the body, so listing uses POST.
        /// </summary>
        public SharePointOrganizationsModel GetAllOrganizations(SharePointOrganizationSearchModel orgSearch)
        {
            string serviceUrl = AuthSessionKeys.Config.ServiceRootUrl + Modules.SPOrg.BASE_SHAREPOINT_ORGANIZATION_URL + Actions.SPOrganizations.GET_ALL_ORGANIZATIONS;
            HttpResponseMessage output = Post(serviceUrl, orgSearch);
            SharePointOrganizationsModel _Output = output.Content.ReadAsAsync<SharePointOrganizationsModel>().Result;
            return _Output;
        }

        public SharePointOrganizationModel GetOrganizationsDetail(int organizationId)
        {
            string serviceUrl = AuthSessionKeys.Config.ServiceRootUrl + Modules.SPOrg.BASE_SHAREPOINT_ORGANIZATION_URL + Actions.SPOrganizations.GET_ORG_DETAIL + "?organizationId=" + organizationId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointOrganizationModel _Output = output.Content.ReadAsAsync<SharePointOrganizationModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The id is in the query string and the POST carries no body.
        /// </summary>
        public StatusModel DeleteOrganization(int organizationId)
        {
            string serviceUrl = AuthSessionKeys.Config.ServiceRootUrl + Modules.SPOrg.BASE_SHAREPOINT_ORGANIZATION_URL + Actions.SPOrganizations.DELETE_ORG + "?organizationId=" + organizationId;
            HttpResponseMessage output = Post(serviceUrl, null);
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        #endregion
    }
}
