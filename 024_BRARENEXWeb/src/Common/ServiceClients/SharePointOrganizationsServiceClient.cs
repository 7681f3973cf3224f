using System.Net.Http;
using System.Net.Http.Headers;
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
            HttpResponseMessage output = GetResponse(ApiRoutes.SharePointOrganization.Delete(organizationId));
            StatusModel _Output = GetResultModel<StatusModel>(output);
            return _Output;
        }

        #endregion
    }
}
