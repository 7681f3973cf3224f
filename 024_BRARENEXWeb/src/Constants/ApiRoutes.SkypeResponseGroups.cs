using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Skype response groups (SkypeGroupController, prefix "skype/response-groups"). An update
        /// takes the group's id from the model (ResponseGroupId).
        /// </summary>
        public static class SkypeResponseGroups
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "skype/response-groups");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "skype/response-groups");
            public static readonly ApiRoute UpdateResponseGroup = new ApiRoute(HttpMethod.Put, "skype/response-groups/{responseGroupId}/properties");

            public static ApiRoute Delete(int groupId)
            {
                return new ApiRoute(HttpMethod.Delete, "skype/response-groups/" + groupId);
            }

            public static ApiRoute GetResponseGroupDetail(string groupId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/response-groups/" + System.Uri.EscapeDataString(groupId));
            }

            public static ApiRoute SkypeResponseGroupProperties(string groupId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/response-groups/" + System.Uri.EscapeDataString(groupId) + "/properties");
            }

            public static ApiRoute Organization(int organizationId)
            {
                return new ApiRoute(HttpMethod.Get, "organizations/" + organizationId);
            }

            public static ApiRoute SkypeRole(int serverRoleId)
            {
                return new ApiRoute(HttpMethod.Get, "servers/" + serverRoleId + "/skyperole");
            }
        }
    }
}
