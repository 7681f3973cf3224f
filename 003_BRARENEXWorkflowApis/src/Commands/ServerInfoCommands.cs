using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.ServerInfo;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services;

namespace BRARENEX.Workflow.Apis.Commands.ServerInfo
{
    /// <summary>
    /// A command of ServerInfoTransaction: one call to a server's server-info agent, reached through
    /// the endpoints transaction of the container. An empty server address is the machine this back
    /// end runs on (127.0.0.1), reached as the server registered at that address.
    /// </summary>
    public abstract class ServerInfoCommand
    {
        protected static IEndpointsTransaction Endpoints => ServiceProvider.Container.Resolve<IEndpointsTransaction>();

        protected static IServerInfoEndpoint Endpoint(string serverIp)
        {
            return Endpoints.GetServerInfoEndpoint(string.IsNullOrEmpty(serverIp) ? "127.0.0.1" : serverIp);
        }

        protected static StatusDto Status(SystemServicePDto answer)
        {
            return new StatusDto
            {
                IsSuccess = answer != null && answer.IsSucceed,
                Message = answer == null ? null : answer.StatusMessage
            };
        }
    }

    /// <summary>
    /// What the agent of a server (not yet registered: reached with the address and credentials
    /// given) tells of it.
    /// </summary>
    public class GetServerInfoCommand : ServerInfoCommand
    {
        private readonly ServerInfoDto _serverInfo;

        public GetServerInfoCommand(ServerInfoDto serverInfo)
        {
            _serverInfo = serverInfo;
        }

        public ServerInfoDto Execute()
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(_serverInfo))
            {
                var info = AutoMapper.Mapper.Map<ServerInfoDto>(endpoint.GetServerInfo(AutoMapper.Mapper.Map<ServerInfoPDto>(_serverInfo)));
                if (info != null) info.IsSuccess = true;
                return info;
            }
        }
    }

    /// <summary>
    /// What the agent of the registered server at the given address tells of it.
    /// </summary>
    public class GetServerInfoForServicesCommand : ServerInfoCommand
    {
        private readonly ServerInfoDto _serverInfo;
        private readonly bool _isRemote;

        public GetServerInfoForServicesCommand(ServerInfoDto serverInfo, bool isRemote)
        {
            _serverInfo = serverInfo;
            _isRemote = isRemote;
        }

        public ServerInfoDto Execute()
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(_serverInfo.ServerIp, _isRemote))
            {
                var info = AutoMapper.Mapper.Map<ServerInfoDto>(endpoint.GetServerInfo(AutoMapper.Mapper.Map<ServerInfoPDto>(_serverInfo)));
                if (info != null) info.IsSuccess = true;
                return info;
            }
        }
    }

    /// <summary>
    /// The build and the install folder of this back end.
    /// </summary>
    public class GetServerSystemInfoCommand : ServerInfoCommand
    {
        public SystemInfoDto Execute()
        {
            return new SystemInfoDto
            {
                IsSuccess = true,
                BuildNumber = typeof(GetServerSystemInfoCommand).Assembly.GetName().Version.ToString(),
                InstallPath = AppDomain.CurrentDomain.BaseDirectory
            };
        }
    }

    /// <summary>
    /// The folder the agent of a server installs to.
    /// </summary>
    public class GetInstallPathCommand : ServerInfoCommand
    {
        private readonly int _serverId;
        private readonly string _serverIp;

        public GetInstallPathCommand(int serverId)
        {
            _serverId = serverId;
        }

        public GetInstallPathCommand(string serverIp)
        {
            _serverIp = serverIp;
        }

        public SystemInfoDto Execute()
        {
            using (var endpoint = _serverIp == null ? Endpoints.GetServerInfoEndpoint(_serverId) : Endpoint(_serverIp))
            {
                var path = endpoint.GetInstallerPath();
                return new SystemInfoDto { IsSuccess = !string.IsNullOrEmpty(path), InstallPath = path };
            }
        }
    }
}

namespace BRARENEX.Workflow.Apis.Commands.Services
{
    using BRARENEX.Workflow.Apis.Commands.ServerInfo;

    /// <summary>
    /// The system services of a server, as its server-info agent lists them.
    /// </summary>
    public class GetSystemServicesCommand : ServerInfoCommand
    {
        public SystemServicesDto Execute(string serverIp)
        {
            using (var endpoint = Endpoint(serverIp))
            {
                var services = endpoint.GetAllSystemServices();
                return new SystemServicesDto
                {
                    IsSuccess = services != null,
                    SystemServices = (services == null || services.SystemServices == null ? new List<SystemServicePDto>() : services.SystemServices)
                        .Select(s => AutoMapper.Mapper.Map<SystemServiceDto>(s)).ToList()
                };
            }
        }
    }

    /// <summary>
    /// One change of a system service of a server, sent to its server-info agent.
    /// </summary>
    public abstract class SystemServiceCommand : ServerInfoCommand
    {
        private readonly string _serviceName;
        private readonly string _serverIp;

        protected SystemServiceCommand(string serviceName, string serverIp)
        {
            _serviceName = serviceName;
            _serverIp = serverIp;
        }

        public StatusDto Execute()
        {
            using (var endpoint = Endpoint(_serverIp))
            {
                return Status(Send(endpoint, new SystemServicePDto { ServiceName = _serviceName }));
            }
        }

        protected abstract SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service);
    }

    public class StartSystemServicesCommand : SystemServiceCommand
    {
        public StartSystemServicesCommand(string serviceName, string serverIp) : base(serviceName, serverIp) { }

        protected override SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service) => endpoint.StartSystemServices(service);
    }

    public class StopSystemServicesCommand : SystemServiceCommand
    {
        public StopSystemServicesCommand(string serviceName, string serverIp) : base(serviceName, serverIp) { }

        protected override SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service) => endpoint.StopSystemServices(service);
    }

    public class PauseSystemServicesCommand : SystemServiceCommand
    {
        public PauseSystemServicesCommand(string serviceName, string serverIp) : base(serviceName, serverIp) { }

        protected override SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service) => endpoint.PauseSystemServices(service);
    }

    public class ContinueSystemServicesCommand : SystemServiceCommand
    {
        public ContinueSystemServicesCommand(string serviceName, string serverIp) : base(serviceName, serverIp) { }

        protected override SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service) => endpoint.ContinueSystemServices(service);
    }

    public class RestartSystemServicesCommand : SystemServiceCommand
    {
        public RestartSystemServicesCommand(string serviceName, string serverIp) : base(serviceName, serverIp) { }

        protected override SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service) => endpoint.RestartSystemServices(service);
    }

    /// <summary>
    /// Sets how a service starts: 2 automatic, 3 manual, 4 disabled.
    /// </summary>
    public class SetServiceStatusCommand : SystemServiceCommand
    {
        private readonly int _startupValue;

        public SetServiceStatusCommand(string serviceName, string serverIp, int startupValue) : base(serviceName, serverIp)
        {
            _startupValue = startupValue;
        }

        protected override SystemServicePDto Send(IServerInfoEndpoint endpoint, SystemServicePDto service)
        {
            service.StartupValue = _startupValue;
            return endpoint.SetServiceStatus(service);
        }
    }
}

namespace BRARENEX.Workflow.Apis.Commands.Rbx
{
    using BRARENEX.Workflow.Apis.Commands.ServerInfo;

    /// <summary>
    /// What a backup of a web server holds (sites and database instances), as the server's
    /// server-info agent reads it from the backup path.
    /// </summary>
    public class CompareServerCommand : ServerInfoCommand
    {
        private readonly RbxBackupPathsDto _backupPaths;

        public CompareServerCommand(RbxBackupPathsDto backupPaths)
        {
            _backupPaths = backupPaths;
        }

        public RbxServerSummaryDto Execute()
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(_backupPaths.ServerId))
            {
                var summary = AutoMapper.Mapper.Map<RbxServerSummaryDto>(endpoint.RbxAnalyzeWebServer(_backupPaths.BackupPath, _backupPaths.WebRoleEnabled, _backupPaths.DatabaseRoleEnabled));
                if (summary != null) summary.IsSuccess = true;
                return summary;
            }
        }
    }
}
