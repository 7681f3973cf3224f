using System.Collections.Generic;
using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The web server of a managed server as the back end's web-server routes give it: the websites
    /// it holds, the addresses it answers at and the domain controllers of its domain. Each call is
    /// a GET with the server in the query string; an empty list stands for no answer.
    /// </summary>
    public class WebServerServiceClient : ServiceClientBase
    {
        public IList<ServerWebsiteModel> GetServerWebsites(string serverId)
        {
            var url = GetServiceUrl("Get") + "/web-server/websites?ServerId=" + serverId;
            return Get<ServerWebsitesModel>(url)?.ServerWebsitesList ?? new List<ServerWebsiteModel>();
        }

        public IList<ServerIpModel> GetServerGarvaren(string serverId)
        {
            var url = GetServiceUrl("Get") + "/web-server/GarvaRen?ServerId=" + serverId;
            return Get<ServerGarvarenModel>(url)?.ServerGarvarenList ?? new List<ServerIpModel>();
        }

        public IList<DomainControllerModel> GetDomainControllers(string serverId)
        {
            var url = GetServiceUrl("Get") + "/web-server/domain-controllers?ServerId=" + serverId;
            return Get<DomainControllersModel>(url)?.DomainControllersList ?? new List<DomainControllerModel>();
        }
    }
}
