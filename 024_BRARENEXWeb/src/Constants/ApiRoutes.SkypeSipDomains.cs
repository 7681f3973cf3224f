using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// SIP domains of Skype organizations (SkypeSipDomainController, prefix "skype/sip-domains").
        /// </summary>
        public static class SkypeSipDomains
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "skype/sip-domains");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "skype/sip-domains");

            public static ApiRoute ById(int sipDomainId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/sip-domains/" + sipDomainId);
            }
        }
    }
}
