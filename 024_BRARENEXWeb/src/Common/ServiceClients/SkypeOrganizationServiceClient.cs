using System.Net.Http;
using System.Runtime.CompilerServices;
using BRARENEX.Web.Constants;

using BRARENEX.Web.Models.Skype;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for organization calls; each method is a single request through the base class, and
    /// the result comes back without change.
    /// </summary>
    public class SkypeOrganizationServiceClient : ServiceClientBase
    {
        #region Organization

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeOrganizationsModel GetAllSkypeOrganizations(SkypeOrganizationSearchModel orgSearch)
        {
            // The search model is the request payload; any filters or paging come from it.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeOrganization.GetAll, orgSearch);

            return GetResultModel<SkypeOrganizationsModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeOrganizationModel AddOrganizations(SkypeOrganizationModel orgData)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeOrganization.Add, orgData);
            return GetResultModel<SkypeOrganizationModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteOrganization(int organizationId)
        {
            // The organization id is part of the route, so the delete carries no body.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeOrganization.Delete(organizationId));
            return GetResultModel<StatusModel>(response);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeOrganizationModel GetSkypeOrganizationsDetail(int organizationId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeOrganization.GetSkypeOrganizationById(organizationId));
            return GetResultModel<SkypeOrganizationModel>(response);
        }

        #endregion Organization

    }
}
