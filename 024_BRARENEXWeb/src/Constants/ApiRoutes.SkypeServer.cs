using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Skype server lookups (SkypeServerController, prefix "skype-server"). Connectivity,
        /// registrar pools and application services are read with the posted server settings; the
        /// others are scoped by server role. A user id of 0 asks for the role's items of no one
        /// user. Adding a federated domain takes the role from the model (ServerRoleId).
        /// </summary>
        public static class SkypeServer
        {
            public static readonly ApiRoute Connectivity = new ApiRoute(HttpMethod.Post, "skype-server/connect");
            public static readonly ApiRoute GetRegistrarPools = new ApiRoute(HttpMethod.Post, "skype-server/registrar-pools");
            public static readonly ApiRoute GetApplicationServices = new ApiRoute(HttpMethod.Post, "skype-server/application-services");
            public static readonly ApiRoute LineUris = new ApiRoute(HttpMethod.Get, "skype-server/line-uris");
            public static readonly ApiRoute AddLineUri = new ApiRoute(HttpMethod.Post, "skype-server/line-uris");
            public static readonly ApiRoute AddFederatedDomains = new ApiRoute(HttpMethod.Post, "skype-server/{serverRoleId}/federated-domains");

            public static ApiRoute DeleteLineUri(int lineUriId)
            {
                return new ApiRoute(HttpMethod.Delete, "skype-server/line-uris/" + lineUriId);
            }

            public static ApiRoute ApplicationServices(int serverRoleId)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/application-services");
            }

            public static ApiRoute UserAssignedApplicationServices(int serverRoleId, int userId)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/application-services/" + userId);
            }

            public static ApiRoute RegistrarPools(int serverRoleId)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/registrar-pools");
            }

            public static ApiRoute UserAssignedRegistrarPools(int serverRoleId, int userId)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/registrar-pools/" + userId);
            }

            public static ApiRoute FederatedDomains(int serverRoleId)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/federated-domains");
            }

            /// <summary>
            /// The back end reads the domain's name and type from the query.
            /// </summary>
            public static ApiRoute DeleteFederatedDomain(int serverRoleId, string domainName, string domainType)
            {
                var name = System.Uri.EscapeDataString(domainName ?? string.Empty);
                return new ApiRoute(HttpMethod.Delete, "skype-server/" + serverRoleId + "/federated-domains/" + name
                    + "?domainName=" + name + "&domainType=" + System.Uri.EscapeDataString(domainType ?? string.Empty));
            }

            public static ApiRoute UserPolicies(int serverRoleId, int userId = 0)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/user-policies/" + userId);
            }

            public static ApiRoute TimeZones(int serverRoleId)
            {
                return new ApiRoute(HttpMethod.Get, "skype-server/" + serverRoleId + "/time-zones");
            }
        }
    }
}
