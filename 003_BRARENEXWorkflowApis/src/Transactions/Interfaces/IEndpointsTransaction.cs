/*
 * Declares getters for provisioning endpoint interfaces, one kind each. The kinds are
 * virtualization, file I/O, FTP, databases, web, Exchange, SharePoint, Active Directory, logging,
 * DNS, server info, mail, Office 365, Skype and cloud virtualization. Most kinds can be reached by
 * server IP, server id or a ServerDto, and some take an isRemote flag.
 */
using System.Web.Http;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.ServerInfo;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        IVirtualizationEndpoint GetVirtualizationEndpoint(string serverIp);
        /// <summary>
        /// isRemote defaults to true.
        /// </summary>
        IVirtualizationEndpoint GetVirtualizationEndpoint(int serverId, bool isRemote = true);
        IVirtualizationEndpoint GetVirtualizationEndpoint(ServerDto serverDetails);

        /// <summary>
        /// userName and userPasword default to empty strings.
        /// </summary>
        IIOEndpoint GetIOEndpoint(string serverIp, string userName = "", string userPasword = "");
        IIOEndpoint GetIOEndpoint(int serverId);
        /// <summary>
        /// Here isRemote has no default, beside the one-argument id overload.
        /// </summary>
        IIOEndpoint GetIOEndpoint(int serverId, bool isRemote);
        IIOEndpoint GetIOEndpoint(ServerDto serverDetails);

        IFtpServerEndpoint GetFtpEndpoint(int serverId);

        IDatabasesEndpoint GetDatabasesEndpoint(string serverIp);
        IDatabasesEndpoint GetDatabasesEndpoint(int serverId);
        IDatabasesEndpoint GetDatabasesEndpoint(int serverId, bool isRemote);
        IWebServerEndpoint GetWebServerEndpoint(int serverId);
        IExchangeServerEndpoint GetExchangeServerEndpoint(string serverIp);
        ISharePointServerEndpoint GetSharePointServerEndpoint(string serverIp);
        IExchangeServerEndpoint GetExchangeServerEndpoint(ServerDto serverDetails);

        /// <summary>
        /// isRemote defaults to true here but to false for the server-info getters.
        /// </summary>
        IActiveDirectoryEndpoint GetActiveDirectoryEndpoint(string serverIp, bool isRemote = true);
        IActiveDirectoryEndpoint GetActiveDirectoryEndpoint(ServerDto serverDetails);

        ILoggingEndpoint GetLoggingEndpoint(string serverIp);
        ILoggingEndpoint GetLoggingEndpoint(ServerDto serverDetails);

        IDnsServerEndpoint GetDnsServerEndpoint(int serverId);

        IServerInfoEndpoint GetServerInfoEndpoint(string serverIp, bool isRemote = false);
        IServerInfoEndpoint GetServerInfoEndpoint(int serverId, bool isRemote = false);
        IServerInfoEndpoint GetServerInfoEndpoint(ServerDto serverDetails);
        IServerInfoEndpoint GetServerInfoEndpoint(ServerInfoDto serverInfo);
        IMailServerEndpoint GetMailServerEndpoint(int serverId);
        IOffice365Endpoint GetOffice365Endpoint(string serverIp);
        IOffice365Endpoint GetOffice365Endpoint(ServerDto serverDetails);

        ISkypeEndpoint GetSkypeEndpoint(string serverIp);
        ISkypeEndpoint GetSkypeEndpoint(ServerDto serverDetails);
        /// <summary>
        /// Unlike the other Skype getters, this one takes a server role id.
        /// </summary>
        ISkypeEndpoint GetSkypeEndpoint(int serverRoleId);

        /// <summary>
        /// The only getter that takes no server.
        /// </summary>
        ICloudVirtualizationEndpoint GetCloudVirtualizationEndpoint();

        /// <summary>
        /// Returns a result DTO for an endpoint record rather than an endpoint interface.
        /// </summary>
        ServerEndpointResultDto FindById(int endpointId);
    }
}
