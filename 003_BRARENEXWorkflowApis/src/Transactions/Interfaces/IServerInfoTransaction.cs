using BRARENEX.Provisioning.Endpoints.Rbx;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.ServerInfo;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for server information and remote Windows service control, addressed by server IP.
    /// </summary>
    public interface IServerInfoTransaction
    {
        ServerInfoDto GetServerInfo(ServerInfoDto serverInfo);

        /// <summary>
        /// isRemote defaults to false, so omitting it requests information in the local form.
        /// </summary>
        ServerInfoDto GetServerInfoForService(ServerInfoDto serverInfo, bool isRemote=false);
        SystemInfoDto GetSystemInformation();

        SystemServicesDto GetAllsystemServices(string serverIp);

        StatusDto StartSystemServices(string serviceName, string serverIp);

        StatusDto StopSystemServices(string serviceName, string serverIp);

        StatusDto PauseSystemServices(string serviceName, string serverIp);

        StatusDto ContinueSystemServices(string serviceName, string serverIp);

        StatusDto RestartSystemServices(string serviceName, string serverIp);

        /// <summary>
        /// startupValue is passed through as the service startup setting.
        /// </summary>
        StatusDto SetServiceStatus(string serviceName, string serverIp, int startupValue);

        /// <summary>
        /// Two overloads find the install path by server id or by server IP.
        /// </summary>
        SystemInfoDto GetInstallPath(int serverId);
        SystemInfoDto GetInstallPath(string serverIp);

        RbxServerSummaryDto AnalyzeRbxServer(RbxBackupPathsDto backupPathsDto);

        /// <summary>
        /// Runs the command in the environment of the server (of its role, unless NotDefined) and
        /// answers what it collected.
        /// </summary>
        T SyncGetServerInfo<T>(int serverId, BRARENEX.Common.Constants.ServerRoles serverRole, int apiUserId, System.Func<RbxCommandEnvironment, T> command) where T : JobCollectors;

        /// <summary>
        /// Records an exception the caller caught in the error log.
        /// </summary>
        void LogException(System.Exception ex);
    }
}
