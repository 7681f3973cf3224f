using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BRARENEX.DAL;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Linux;
using BRARENEX.Provisioning.Endpoints.Windows;
using BRARENEX.Workflow.Apis.Models.ServerInfo;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Hands out the endpoints of the provisioning agents: the server is looked up (by id, IP or
    /// role), the endpoint of its platform is made (Windows unless the platform is Linux) and
    /// connected to the agent at the server's address, protocol://ip:port. The caller owns the
    /// endpoint and disposes it.
    /// </summary>
    public partial class EndpointsTransaction : TransactionBase, IEndpointsTransaction
    {
        #region Servers

        private IServersTransaction Servers => ResolveType<IServersTransaction>();

        private ServerDto ServerById(int serverId)
        {
            return Servers.GetServerDetails(serverId) ?? throw new Exception(ResourceStatusCodes.ServerByIdNotFound);
        }

        private ServerDto ServerByIp(string serverIp)
        {
            return Servers.GetServerDetailsByServerIp(serverIp) ?? throw new Exception(ResourceStatusCodes.ServerByIdNotFound);
        }

        private static bool IsLinux(string platform)
        {
            return string.Equals(platform, "linux", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Where the server's agents answer; the service url is the address of the one service
        /// path given, for the endpoints that take a whole url.
        /// </summary>
        private static ServiceDetailDto ServiceDetail(string protocol, string serverIp, string port, string endpoint, string userName, string password, string servicePath = "")
        {
            var hostAddress = (string.IsNullOrEmpty(protocol) ? "http" : protocol) + "://" + serverIp + (string.IsNullOrEmpty(port) ? "" : ":" + port);
            return new ServiceDetailDto
            {
                HostAddress = hostAddress,
                EndPoint = string.IsNullOrEmpty(endpoint) ? hostAddress : endpoint,
                ServiceUrl = hostAddress + servicePath,
                ServiceUserName = userName,
                ServicePassword = password
            };
        }

        private static ServiceDetailDto ServiceDetail(ServerDto server, string servicePath = "")
        {
            return ServiceDetail(server.Protocol, server.ServerIp, server.Port, server.Endpoint, server.UserName, server.UserPassword, servicePath);
        }

        private static T Connect<T>(T endpoint, Action<ServiceDetailDto> connectTo, ServiceDetailDto serviceDetail)
        {
            connectTo(serviceDetail);
            return endpoint;
        }

        #endregion

        #region Virtualization

        public IVirtualizationEndpoint GetVirtualizationEndpoint(string serverIp)
        {
            return GetVirtualizationEndpoint(ServerByIp(serverIp));
        }

        public IVirtualizationEndpoint GetVirtualizationEndpoint(int serverId, bool isRemote = true)
        {
            return GetVirtualizationEndpoint(ServerById(serverId));
        }

        public IVirtualizationEndpoint GetVirtualizationEndpoint(ServerDto serverDetails)
        {
            IVirtualizationEndpoint endpoint = IsLinux(serverDetails.Platform) ? (IVirtualizationEndpoint)new LinVirtualizationServerEndpoint() : new WinVirtualizationServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        public ICloudVirtualizationEndpoint GetCloudVirtualizationEndpoint()
        {
            // The cloud APIs are reached through the agent of the panel's own machine.
            var endpoint = new WinCloudVirtualizationEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail("http", System.Configuration.ConfigurationManager.AppSettings["ServerAdminServiceHost"], "", "", "", ""));
        }

        #endregion

        #region IO, FTP, web and logging

        public IIOEndpoint GetIOEndpoint(string serverIp, string userName = "", string userPasword = "")
        {
            var server = ServerByIp(serverIp);
            IIOEndpoint endpoint = IsLinux(server.Platform) ? (IIOEndpoint)new LinIOEndpoint() : new WinIOEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(server.Protocol, server.ServerIp, server.Port, server.Endpoint,
                string.IsNullOrEmpty(userName) ? server.UserName : userName, string.IsNullOrEmpty(userPasword) ? server.UserPassword : userPasword));
        }

        public IIOEndpoint GetIOEndpoint(int serverId)
        {
            return GetIOEndpoint(ServerById(serverId));
        }

        public IIOEndpoint GetIOEndpoint(int serverId, bool isRemote)
        {
            return GetIOEndpoint(ServerById(serverId));
        }

        public IIOEndpoint GetIOEndpoint(ServerDto serverDetails)
        {
            IIOEndpoint endpoint = IsLinux(serverDetails.Platform) ? (IIOEndpoint)new LinIOEndpoint() : new WinIOEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        public IFtpServerEndpoint GetFtpEndpoint(int serverId)
        {
            var server = ServerById(serverId);
            IFtpServerEndpoint endpoint = IsLinux(server.Platform) ? (IFtpServerEndpoint)new LinFtpServerEndpoint() : new WinFtpServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(server, ServicePathConstants.FtpServerEndpointService));
        }

        public IWebServerEndpoint GetWebServerEndpoint(int serverId)
        {
            var server = ServerById(serverId);
            IWebServerEndpoint endpoint = IsLinux(server.Platform) ? (IWebServerEndpoint)new LinWebServerEndpoint() : new WinWebServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(server));
        }

        public ILoggingEndpoint GetLoggingEndpoint(string serverIp)
        {
            return GetLoggingEndpoint(ServerByIp(serverIp));
        }

        public ILoggingEndpoint GetLoggingEndpoint(ServerDto serverDetails)
        {
            ILoggingEndpoint endpoint = IsLinux(serverDetails.Platform) ? (ILoggingEndpoint)new LinLoggingEndpoint() : new WinLoggingEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails, ServicePathConstants.LoggingEndpointService));
        }

        #endregion

        #region Databases, DNS and mail

        public IDatabasesEndpoint GetDatabasesEndpoint(string serverIp)
        {
            return GetDatabasesEndpoint(ServerByIp(serverIp));
        }

        public IDatabasesEndpoint GetDatabasesEndpoint(int serverId)
        {
            return GetDatabasesEndpoint(ServerById(serverId));
        }

        public IDatabasesEndpoint GetDatabasesEndpoint(int serverId, bool isRemote)
        {
            return GetDatabasesEndpoint(ServerById(serverId));
        }

        private IDatabasesEndpoint GetDatabasesEndpoint(ServerDto server)
        {
            IDatabasesEndpoint endpoint = IsLinux(server.Platform) ? (IDatabasesEndpoint)new LinDatabasesEndpoint() : new WinDatabasesEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(server));
        }

        public IDnsServerEndpoint GetDnsServerEndpoint(int serverId)
        {
            var server = ServerById(serverId);
            IDnsServerEndpoint endpoint = IsLinux(server.Platform) ? (IDnsServerEndpoint)new LinDnsServerEndpoint() : new WinDnsServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(server));
        }

        public IMailServerEndpoint GetMailServerEndpoint(int serverId)
        {
            // The mail server agent has one endpoint for every platform.
            var endpoint = new LinMailServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(ServerById(serverId)));
        }

        #endregion

        #region Exchange, SharePoint, Active Directory, Office 365 and Skype

        public IExchangeServerEndpoint GetExchangeServerEndpoint(string serverIp)
        {
            return GetExchangeServerEndpoint(ServerByIp(serverIp));
        }

        public IExchangeServerEndpoint GetExchangeServerEndpoint(ServerDto serverDetails)
        {
            var endpoint = new WinExchangeServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        public ISharePointServerEndpoint GetSharePointServerEndpoint(string serverIp)
        {
            var endpoint = new WinSharePointServerEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(ServerByIp(serverIp)));
        }

        public IActiveDirectoryEndpoint GetActiveDirectoryEndpoint(string serverIp, bool isRemote = true)
        {
            return GetActiveDirectoryEndpoint(ServerByIp(serverIp));
        }

        public IActiveDirectoryEndpoint GetActiveDirectoryEndpoint(ServerDto serverDetails)
        {
            var endpoint = new WinActiveDirectoryEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        public IOffice365Endpoint GetOffice365Endpoint(string serverIp)
        {
            return GetOffice365Endpoint(ServerByIp(serverIp));
        }

        public IOffice365Endpoint GetOffice365Endpoint(ServerDto serverDetails)
        {
            var endpoint = new WinOffice365Endpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        public ISkypeEndpoint GetSkypeEndpoint(string serverIp)
        {
            return GetSkypeEndpoint(ServerByIp(serverIp));
        }

        public ISkypeEndpoint GetSkypeEndpoint(ServerDto serverDetails)
        {
            var endpoint = new WinSkypeEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        public ISkypeEndpoint GetSkypeEndpoint(int serverRoleId)
        {
            return GetSkypeEndpoint(ServerById(Servers.GetServerRoleDetails(serverRoleId).ServerId));
        }

        #endregion

        #region Server information

        public IServerInfoEndpoint GetServerInfoEndpoint(string serverIp, bool isRemote = false)
        {
            return GetServerInfoEndpoint(ServerByIp(serverIp));
        }

        public IServerInfoEndpoint GetServerInfoEndpoint(int serverId, bool isRemote = false)
        {
            return GetServerInfoEndpoint(ServerById(serverId));
        }

        public IServerInfoEndpoint GetServerInfoEndpoint(ServerDto serverDetails)
        {
            IServerInfoEndpoint endpoint = IsLinux(serverDetails.Platform) ? (IServerInfoEndpoint)new LinServerInfoEndpoint() : new WinServerInfoEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(serverDetails));
        }

        /// <summary>
        /// A server not registered yet: its agents answer at the protocol and port the settings name
        /// for new servers (AgentProtocol, AgentPort).
        /// </summary>
        public IServerInfoEndpoint GetServerInfoEndpoint(ServerInfoDto serverInfo)
        {
            IServerInfoEndpoint endpoint = IsLinux(serverInfo.Platform) ? (IServerInfoEndpoint)new LinServerInfoEndpoint() : new WinServerInfoEndpoint();
            return Connect(endpoint, endpoint.ConnectTo, ServiceDetail(System.Configuration.ConfigurationManager.AppSettings["AgentProtocol"] ?? "http", serverInfo.ServerIp,
                System.Configuration.ConfigurationManager.AppSettings["AgentPort"], "", serverInfo.UserName, serverInfo.UserPassword));
        }

        #endregion

        #region Shell

        /// <summary>
        /// Runs the commands, one after another, in the folder on the server through its Linux
        /// agent (module "shell", action "run"; the agent answers &lt;output&gt; and &lt;error&gt;).
        /// The task has finished when it is handed back: its Status is completed and its Result
        /// holds what the commands wrote.
        /// </summary>
        public ShellCommandTask RunHcShellCommand(int serverId, List<string> commands, string platform, string workingDirectory = "")
        {
            var parameters = new List<PacketParam> { new PacketParam("platform", platform), new PacketParam("path", workingDirectory) };
            parameters.AddRange((commands ?? new List<string>()).Select(command => new PacketParam("command", command, true)));
            var answer = XDocument.Parse(new LinuxBase().ExecuteLinuxCommand("shell", "run", parameters, ServiceDetail(ServerById(serverId)).HostAddress));
            var result = new ShellCommandResult
            {
                StandardOutput = answer.Descendants("output").Select(n => n.Value).FirstOrDefault() ?? string.Empty,
                StandardError = answer.Descendants("error").Select(n => n.Value).FirstOrDefault() ?? string.Empty
            };
            return new ShellCommandTask
            {
                Status = new Status { IsCompleted = 1, Description = result.StandardError.Length == 0 ? "Success" : result.StandardError },
                Result = result
            };
        }

        #endregion
    }

    /// <summary>
    /// Commands run on a server (EndpointsTransaction.RunHcShellCommand): their state and, once
    /// completed, what they wrote.
    /// </summary>
    public class ShellCommandTask
    {
        public Status Status { get; set; }
        public ShellCommandResult Result { get; set; }
    }

    public class ShellCommandResult
    {
        public string StandardOutput { get; set; }
        public string StandardError { get; set; }
    }
}
