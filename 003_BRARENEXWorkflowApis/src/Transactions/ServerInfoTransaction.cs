/*
 * Acts as a facade for server information and Windows service control. Each operation builds a new
 * command object from its arguments and returns that command's Execute result, so no state carries
 * from one call to the next. Exceptions are not caught here; LogException is a separate method
 * that forwards an exception to the logger.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Collections.Concurrent;

    using BRARENEX.Common.Helpers;
    using BRARENEX.Provisioning.Endpoints;
    using BRARENEX.Workflow.Apis.Commands.Rbx;
    using BRARENEX.Workflow.Apis.Commands.ServerInfo;
    using BRARENEX.Workflow.Apis.Models.Rbx;
    using BRARENEX.Workflow.Apis.Models.ServerInfo;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;

    using Microsoft.Win32.TaskScheduler;

    using BRARENEX.Workflow.Apis.Models.Shared;
    using Commands.Services;

    public partial class ServerInfoTransaction : TransactionBase, IServerInfoTransaction
    {
        /// <summary>
        /// Settable dependency; none of the methods below read it.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        public ServerInfoDto GetServerInfo(ServerInfoDto serverInfo) 
            => new GetServerInfoCommand(serverInfo).Execute();

        /// <summary>
        /// isRemote defaults to false and is passed to the command unchanged.
        /// </summary>
        public ServerInfoDto GetServerInfoForService(ServerInfoDto serverInfo, bool isRemote = false)
            => new GetServerInfoForServicesCommand(serverInfo, isRemote).Execute();

        public SystemInfoDto GetSystemInformation()
        {
            return  new GetServerSystemInfoCommand().Execute();
        }

        /// <summary>
        /// Unlike the other service methods, the server IP goes to Execute rather than to the
        /// command's constructor.
        /// </summary>
        public SystemServicesDto GetAllsystemServices(string serverIp)
            => new GetSystemServicesCommand().Execute(serverIp);

        public StatusDto StartSystemServices(string serviceName, string serverIp) 
            => new StartSystemServicesCommand(serviceName, serverIp).Execute();

        public StatusDto StopSystemServices(string serviceName, string serverIp) 
            => new StopSystemServicesCommand(serviceName, serverIp).Execute();

        public StatusDto PauseSystemServices(string serviceName, string serverIp)
            => new PauseSystemServicesCommand(serviceName, serverIp).Execute();

        public StatusDto ContinueSystemServices(string serviceName, string serverIp)
            => new ContinueSystemServicesCommand(serviceName, serverIp).Execute();

        public StatusDto RestartSystemServices(string serviceName, string serverIp) 
            => new RestartSystemServicesCommand(serviceName, serverIp).Execute();

        /// <summary>
        /// startupValue is passed through unchecked, so the command decides what each number means.
        /// </summary>
        public StatusDto SetServiceStatus(string serviceName, string serverIp, int startupValue) 
            => new SetServiceStatusCommand(serviceName, serverIp, startupValue).Execute();

        /// <summary>
        /// Both overloads use the same command type and differ only in whether the server is named
        /// by id or by IP.
        /// </summary>
        public SystemInfoDto GetInstallPath(int serverId) 
            => new GetInstallPathCommand(serverId).Execute();

        public SystemInfoDto GetInstallPath(string serverIp) 
            => new GetInstallPathCommand(serverIp).Execute();

        public RbxServerSummaryDto AnalyzeRbxServer(RbxBackupPathsDto backupPathsDto)
            => new CompareServerCommand(backupPathsDto).Execute();

        public void LogException(System.Exception ex)
        {
            // If _logger is null, nothing is logged and the exception is dropped. TargetSite can
            // be null, which leaves MethodName null. The exception is not rethrown.
            _logger?.LogException(new ErrorLogDto { ExpceptionObj = ex, SourceName = _transectionName, MethodName = ex.TargetSite?.Name });
        }
    }
}
