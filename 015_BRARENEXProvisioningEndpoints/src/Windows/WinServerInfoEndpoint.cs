using System;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.ServerInfoService;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the server-info agent
    /// through its WCF client, and the agent's answer is returned as it comes.
    /// </summary>
    public class WinServerInfoEndpoint : IServerInfoEndpoint, IDisposable
    {
        #region Properties

        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private ServerInfoServiceClient ServerInfoServiceClient;

        #endregion

        #region IServerInfoEndpoint Members

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            ServerInfoServiceClient = new ServerInfoServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.ServerInfoEndpointService));
        }

        public ServerInfoPDto GetServerInfo(ServerInfoPDto serverInfo)
        {
            return ServerInfoServiceClient.GetServerInfo(serverInfo);
        }

        public SystemServicesPDto GetAllSystemServices()
        {
            return ServerInfoServiceClient.GetAllSystemServices();
        }

        public SystemServicePDto StopSystemServices(SystemServicePDto serviceStatusInfo)
        {
            return ServerInfoServiceClient.StopSystemServices(serviceStatusInfo);
        }

        public SystemServicePDto StartSystemServices(SystemServicePDto serviceStatusInfo)
        {
            return ServerInfoServiceClient.StartSystemServices(serviceStatusInfo);
        }

        public SystemServicePDto PauseSystemServices(SystemServicePDto serviceStatusInfo)
        {
            return ServerInfoServiceClient.PauseSystemServices(serviceStatusInfo);
        }

        public SystemServicePDto ContinueSystemServices(SystemServicePDto serviceStatusInfo)
        {
            return ServerInfoServiceClient.ContinueSystemServices(serviceStatusInfo);
        }

        public SystemServicePDto RestartSystemServices(SystemServicePDto serviceStatusInfo)
        {
            return ServerInfoServiceClient.RestartSystemServices(serviceStatusInfo);
        }

        public SystemServicePDto SetServiceStatus(SystemServicePDto serviceStatusInfo)
        {
            return ServerInfoServiceClient.SetServiceStatus(serviceStatusInfo);
        }

        public ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool)
        {
            return ServerInfoServiceClient.GetAppPoolProcessInfo(applicationPool);
        }

        public string GetInstallerPath()
        {
            return ServerInfoServiceClient.GetInstallerPath();
        }

        public RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath, bool webEnabled, bool databaseEnabled)
        {
            return ServerInfoServiceClient.RbxAnalyzeWebServer(backupPath, webEnabled, databaseEnabled);
        }

        public bool SetSSUPDate(string SetSSUPDate)
        {
            return ServerInfoServiceClient.SetSSUPDate(SetSSUPDate);
        }

        public RamSummaryPDto GetRamUsageSummary()
        {
            return ServerInfoServiceClient.GetRamUsageSummary();
        }

        public SystemSummaryPDto GetProcessorUsageSummary()
        {
            return ServerInfoServiceClient.GetProcessorUsageSummary();
        }

        public SystemPDto GetServerSummary()
        {
            return ServerInfoServiceClient.GetServerSummary();
        }

        public StatusPDto RestartServer()
        {
            return ServerInfoServiceClient.RestartServer();
        }

        public StatusPDto SaveKeyPair(string keyPairName, string keyPairPath, string keyPairContent)
        {
            return ServerInfoServiceClient.SaveKeyPair(keyPairName, keyPairPath, keyPairContent);
        }

        public string RunScript(string scriptName, string[] arguments)
        {
            return ServerInfoServiceClient.RunScript(scriptName, arguments);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                if (ServerInfoServiceClient != null && ServerInfoServiceClient.State != CommunicationState.Closed)
                {
                    ServerInfoServiceClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
