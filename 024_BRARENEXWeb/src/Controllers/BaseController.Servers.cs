using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Servers;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The servers whose roles host organizations, and the attention text of a refused action.
    /// </summary>
    public partial class BaseController
    {
        /// <summary>
        /// Every server role of the given kind, on any server, named by its server.
        /// </summary>
        protected IList<ServerOrganizationModel> ListServerByOrganizationType(ServerOrganizationActivityType activityType)
        {
            var serversServiceClient = new ServersServiceClient();
            var servers = serversServiceClient.GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>();
            return servers.SelectMany(server => serversServiceClient.GetServerRoleTypes(server.ServerId)
                    .Where(role => role.RoleId == (int)activityType)
                    .Select(role => new ServerOrganizationModel { ID = role.ServerRoleId, ServerName = server.SystemName }))
                .ToList();
        }

        /// <summary>
        /// The text a page shows with its attention sign for an action that was not done.
        /// </summary>
        protected string GetAttentionMessage(string message)
        {
            return "Attention: " + message;
        }
    }
}
