using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// Routes of the back end the clients call through ServiceClientBase.GetResponse, one nested
    /// class a module. A member with arguments gives the route of one item.
    /// </summary>
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Skype organizations (OrganizationsController, prefix "organizations").
        /// </summary>
        public static class SkypeOrganization
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "organizations/skype");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "organizations/skype");

            public static ApiRoute Delete(int organizationId)
            {
                return new ApiRoute(HttpMethod.Delete, "organizations/" + organizationId + "/skype");
            }

            public static ApiRoute GetSkypeOrganizationById(int organizationId)
            {
                return new ApiRoute(HttpMethod.Get, "organizations/" + organizationId);
            }
        }
    }
}
