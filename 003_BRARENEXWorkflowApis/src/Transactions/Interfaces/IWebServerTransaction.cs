/*
 * Declares queries on a web server. They return its websites by server id or by a website DTO,
 * Garvaren lists by role id or server IP, and domain controllers.
 */
using BRARENEX.Workflow.Apis.Models.WebServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IWebServerTransaction
    {
        ServerWebsitesDto GetAllWebsites(int serverId);

        ServerGarvarenDto GetNamebasedGarvaren(int serverRoleId);

        ServerGarvarenDto GetFreeGarvaren(int serverRoleId);

        ServerGarvarenDto GetServerGarvarenList(ServerIpDto serverIpDto);

        ServerWebsitesDto GetServerWebsites(ServerWebsiteDto serverWebsiteDto);

        DomainControllersDto GetDomainControllers(DomainControllerDto serverWebsiteDto);
    }
}
