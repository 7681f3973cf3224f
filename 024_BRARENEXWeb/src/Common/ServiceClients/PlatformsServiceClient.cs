/*
 * Lists the platforms with one GET of the back end's platforms route, read as a PlatformsModel.
 */
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Platform;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class PlatformsServiceClient : ServiceClientBase
    {
        public PlatformsModel GetPlatforms()
        {
            var url = GetServiceUrl("Get") + "/platforms";
            return Get<PlatformsModel>(url);
        }
    }
}
