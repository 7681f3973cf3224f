using BRARENEX.Workflow.Apis.Models.WebServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for read-only web server queries.
    /// </summary>
    public interface IWebServerTransaction
    {
        ServerGarvarenDto GetServerGarvarenList(ServerIpDto serverIpDto);

        ServerWebsitesDto GetServerWebsites(ServerWebsiteDto serverWebsiteDto);

        /// <summary>
        /// The parameter is named serverWebsiteDto although its type is DomainControllerDto.
        /// </summary>
        DomainControllersDto GetDomainControllers(DomainControllerDto serverWebsiteDto);
    }
}
