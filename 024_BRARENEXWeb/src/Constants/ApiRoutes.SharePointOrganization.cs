using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// SharePoint organizations (OrganizationsController, prefix "organizations").
        /// </summary>
        public static class SharePointOrganization
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "organizations/sharepoint");

            public static ApiRoute Delete(int organizationId)
            {
                return new ApiRoute(HttpMethod.Delete, "organizations/" + organizationId + "/sharepoint");
            }

            public static ApiRoute GetById(int organizationId)
            {
                return new ApiRoute(HttpMethod.Get, "organizations/" + organizationId);
            }
        }
    }
}
