/*
 * Fetches the hosting-service categories with one GET of the back end's
 * composite-resources/categories route, read as a HostingServicesModel.
 */
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class HostingServicesServiceClient : ServiceClientBase
    {
        public HostingServicesModel GetHostingServices()
        {
            var url = GetServiceUrl("Get") + "/composite-resources/categories";
            return Get<HostingServicesModel>(url);
        }
    }
}
