using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Roles;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Servers, the roles given to them with each role's settings (kept as the settings object's XML)
    /// and the bindings the roles are reached by; the usage summaries, restart and .NET versions come
    /// from the server's agents through the endpoints transaction.
    /// </summary>
    public partial class ServersTransaction : TransactionBase, IServersTransaction
    {
        #region Properties

        public int UserId { get; set; }

        private IEndpointsTransaction Endpoints => ResolveType<IEndpointsTransaction>();

        public IVMTransaction VMTransaction => ResolveType<IVMTransaction>();

        public ISnapShotTransaction SnapShotTransaction => ResolveType<ISnapShotTransaction>();

        #endregion

        #region Servers

        public ServersDto GetAllServers(ServersSearchDto server = null, bool withLicensingDetail = true)
        {
            server = server ?? new ServersSearchDto { ConfiguredOnly = false };
            using (var scope = new UnitOfWorkScope())
            {
                IEnumerable<Servers> servers = scope.Repository<Servers>().GetAll();
                var serverRoles = scope.Repository<ServerRoles>().GetAll().ToList();

                if (!string.IsNullOrEmpty(server.SystemName))
                    servers = servers.Where(s => (s.Name ?? "").IndexOf(server.SystemName, StringComparison.OrdinalIgnoreCase) >= 0);
                if (!string.IsNullOrEmpty(server.ServerIp))
                    servers = servers.Where(s => s.ServerIp == server.ServerIp);
                if (!string.IsNullOrEmpty(server.Platform))
                    servers = servers.Where(s => string.Equals(s.Platform, server.Platform, StringComparison.OrdinalIgnoreCase));
                if (!string.IsNullOrEmpty(server.BindingName))
                {
                    var bound = scope.Repository<ServerBindings>().Where(b => b.BindingName == server.BindingName).Select(b => b.ServerId).ToList();
                    servers = servers.Where(s => bound.Contains(s.ServerId));
                }
                if (server.ConfiguredOnly)
                    servers = servers.Where(s => serverRoles.Any(r => r.ServerId == s.ServerId));

                // filtered by a role (its name, or its id as the servers list's role filter gives it), each server comes with its role's ids
                Roles role = null;
                if (!string.IsNullOrEmpty(server.ServerRole))
                {
                    role = scope.Repository<Roles>().FirstOrDefault(r => string.Equals(r.SystemName, server.ServerRole, StringComparison.OrdinalIgnoreCase) || r.RoleId.ToString() == server.ServerRole);
                    servers = servers.Where(s => role != null && serverRoles.Any(r => r.ServerId == s.ServerId && r.RoleId == role.RoleId));
                }

                var list = servers.OrderBy(s => s.ServerId).ToList();
                var page = server.PageSize > 0 ? list.Skip((Math.Max(server.CurrentPage, 1) - 1) * server.PageSize).Take(server.PageSize) : list;
                return new ServersDto
                {
                    IsSuccess = true,
                    TotalRecords = list.Count,
                    Servers = page.Select(s =>
                    {
                        var dto = ToDto(s);
                        var serverRole = role == null ? null : serverRoles.First(r => r.ServerId == s.ServerId && r.RoleId == role.RoleId);
                        if (serverRole != null)
                        {
                            dto.RoleId = serverRole.RoleId;
                            dto.ServerRoleId = serverRole.ServerRoleId;
                        }
                        return dto;
                    }).ToList()
                };
            }
        }

        /// <summary>
        /// The servers whose server-info agent does not answer.
        /// </summary>
        public DownServersDto GetAllDownServers()
        {
            var down = new List<DownServerDto>();
            foreach (var server in GetAllServers(new ServersSearchDto { ConfiguredOnly = false }).Servers)
            {
                try
                {
                    using (var endpoint = Endpoints.GetServerInfoEndpoint(server.ServerId))
                    {
                        endpoint.GetServerSummary();
                    }
                }
                catch (Exception)
                {
                    down.Add(new DownServerDto { ServerId = server.ServerId, DisplayName = server.DisplayName, ServerIp = server.ServerIp });
                }
            }
            return new DownServersDto { IsSuccess = true, Servers = down, TotalRecords = down.Count };
        }

        public ServerDto GetServerDetails(int serverId, bool withLicensingDetail = false)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                if (server == null) return null;
                var dto = ToDto(server);
                dto.Bindings = Bindings(scope, serverId, null);
                return dto;
            }
        }

        public ServerDto GetServer(int ownerId, int? serverId, int apiUserId, List<int> roleIds)
        {
            if (serverId == null) return null;
            using (var scope = new UnitOfWorkScope())
            {
                var holdsRole = scope.Repository<ServerRoles>().Where(r => r.ServerId == serverId.Value).Any(r => roleIds.Contains(r.RoleId));
                return holdsRole ? GetServerDetails(serverId.Value) : null;
            }
        }

        public int? ValidateSiteAccess(int? serverId, string ipAddress, string folderName, string siteName, int apiUserId)
        {
            if (serverId == null || string.IsNullOrEmpty(ipAddress)) return null;
            var path = $@"\\{ipAddress}\{folderName.TrimEnd('/', '\\')}\{siteName}";
            try
            {
                if (!System.IO.Directory.Exists(path)) return (int)HttpStatusCode.NotFound;
                System.IO.Directory.GetFileSystemEntries(path);
                return (int)HttpStatusCode.OK;
            }
            catch (UnauthorizedAccessException)
            {
                return (int)HttpStatusCode.Forbidden;
            }
            catch (Exception)
            {
                return (int)HttpStatusCode.InternalServerError;
            }
        }

        public ServerDto GetServerByServerId(int serverId, bool isRemote, bool withBindings)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                if (server == null) return null;
                var dto = ToDto(server);
                dto.IsRemote = isRemote;
                if (withBindings) dto.Bindings = Bindings(scope, serverId, isRemote);
                return dto;
            }
        }

        public ServerDto GetServerDetailsByServerIp(string serverIp, bool isRemoteRole = false)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().FirstOrDefault(s => s.ServerIp == serverIp);
                if (server == null) return null;
                var dto = ToDto(server);
                dto.IsRemote = isRemoteRole;
                dto.Bindings = Bindings(scope, server.ServerId, isRemoteRole);
                return dto;
            }
        }

        public ServerDto GetServerDetailsByServerBinding(string bindingName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var binding = scope.Repository<ServerBindings>().FirstOrDefault(b => b.BindingName == bindingName);
                var server = binding == null ? null : scope.Repository<Servers>().GetById(binding.ServerId);
                if (server == null) return null;
                var dto = ToDto(server);
                dto.Bindings = Bindings(scope, server.ServerId, null);
                return dto;
            }
        }

        /// <summary>
        /// Adds the server (ServerId 0) or updates the one with its id; a server whose agents' protocol
        /// and port are not given is reached at the ones the settings name (AgentProtocol, AgentPort).
        /// </summary>
        public ServerDto AddUpdateServer(ServerDto server)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<Servers>();
                Servers entity;
                if (server.ServerId > 0)
                {
                    entity = repository.GetById(server.ServerId);
                    if (entity == null)
                        return new ServerDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = ResourceStatusCodes.ServerByIdNotFound };
                    var protocol = entity.Protocol;
                    var port = entity.Port;
                    var endpoint = entity.Endpoint;
                    AutoMapper.Mapper.Map(server, entity);
                    entity.Protocol = server.Protocol ?? protocol;
                    entity.Port = server.Port ?? port;
                    entity.Endpoint = server.Endpoint ?? endpoint;
                    repository.Update(entity);
                }
                else
                {
                    entity = AutoMapper.Mapper.Map<Servers>(server);
                    entity.Protocol = server.Protocol ?? ConfigurationManager.AppSettings["AgentProtocol"] ?? "http";
                    entity.Port = server.Port ?? ConfigurationManager.AppSettings["AgentPort"];
                    entity.CreatedBy = server.ApiUserId;
                    repository.Insert(entity);
                }

                // the roles keep the server's address and names
                foreach (var serverRole in scope.Repository<ServerRoles>().Where(r => r.ServerId == entity.ServerId))
                {
                    serverRole.ServerIp = entity.ServerIp;
                    serverRole.SystemName = entity.Name;
                    serverRole.DisplayName = entity.DisplayName;
                    scope.Repository<ServerRoles>().Update(serverRole);
                }
                scope.Commit();

                var dto = ToDto(entity);
                dto.IsSuccess = true;
                dto.HttpStatus = HttpStatusCode.OK;
                return dto;
            }
        }

        public StatusDto DeleteServer(int serverId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                if (server == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = ResourceStatusCodes.ServerByIdNotFound };

                foreach (var binding in scope.Repository<ServerBindings>().Where(b => b.ServerId == serverId).ToList())
                    scope.Repository<ServerBindings>().Delete(binding);
                foreach (var serverRole in scope.Repository<ServerRoles>().Where(r => r.ServerId == serverId).ToList())
                    scope.Repository<ServerRoles>().Delete(serverRole);
                foreach (var dedicated in scope.Repository<DedicatedServerSetting>().Where(d => d.ServerId == serverId).ToList())
                    scope.Repository<DedicatedServerSetting>().Delete(dedicated);
                scope.Repository<Servers>().Delete(server);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = "Server deleted successfully." };
            }
        }

        public StatusDto UpdateServerCredentials(ServerUpdateDto updateServerDto)
        {
            return UpdateServer(updateServerDto.ServerId, server =>
            {
                server.UserName = updateServerDto.UserName;
                server.UserPassword = updateServerDto.UserPassword;
            });
        }

        public StatusDto UpdateServerInfo(ServerUpdateDto updateServerDto)
        {
            return UpdateServer(updateServerDto.ServerId, server =>
            {
                server.BuildNumber = updateServerDto.BuildNumber ?? server.BuildNumber;
                server.IsPrimary = updateServerDto.IsPrimary;
                server.Status = updateServerDto.ServerStatus ?? server.Status;
                server.ReleaseDate = updateServerDto.ReleaseDate ?? server.ReleaseDate;
            });
        }

        /// <summary>
        /// The servers holding the given role (default the web server role) that a site can be placed on.
        /// </summary>
        public ServersDto LoadBalancerServersList(ServersSearchDto server, bool manualLoadBalancing)
        {
            server = server ?? new ServersSearchDto();
            server.ServerRole = string.IsNullOrEmpty(server.ServerRole) ? "WEBSERVER" : server.ServerRole;
            server.ConfiguredOnly = true;
            return GetAllServers(server);
        }

        public ServersDto RbxServersList()
        {
            return GetAllServers(new ServersSearchDto { ConfiguredOnly = false });
        }

        #endregion

        #region Roles

        public RolesDto GetRolesNew(string rolesType, string roleName = "", bool clusterEnabled = false)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var roles = scope.Repository<Roles>().Where(r => r.IsActive && (r.UserId == 0 || r.UserId == UserId)
                        && (string.IsNullOrEmpty(rolesType) || r.ServerType == rolesType)
                        && (string.IsNullOrEmpty(roleName) || r.SystemName == roleName)
                        && (!clusterEnabled || r.IsActiveClusterSettings))
                    .OrderBy(r => r.DisplayIndex);
                return new RolesDto { IsSuccess = true, Roles = roles.Select(r => AutoMapper.Mapper.Map<RoleDto>(r)).ToList() };
            }
        }

        public string GetRoleNameByRoleId(int userId, int roleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var role = scope.Repository<Roles>().FirstOrDefault(r => r.RoleId == roleId && (r.UserId == 0 || r.UserId == userId));
                return role == null ? null : role.SystemName;
            }
        }

        /// <summary>
        /// The roles of the catalogue with the server's own (ServerRoleId set) where it has them;
        /// configuredOnly keeps only the server's own.
        /// </summary>
        public ServerRolesDto GetAllServerRoles(int serverId, int roleId = 0, bool configuredOnly = false)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                var serverRoles = scope.Repository<ServerRoles>().Where(r => r.ServerId == serverId).ToList();
                var roles = scope.Repository<Roles>().Where(r => r.IsActive && (r.UserId == 0 || r.UserId == UserId) && (roleId == 0 || r.RoleId == roleId))
                    .OrderBy(r => r.DisplayIndex);

                var list = new List<ServerRoleDto>();
                foreach (var role in roles)
                {
                    var serverRole = serverRoles.FirstOrDefault(r => r.RoleId == role.RoleId);
                    if (serverRole != null)
                    {
                        list.Add(ToDto(serverRole));
                    }
                    else if (!configuredOnly)
                    {
                        list.Add(new ServerRoleDto
                        {
                            RoleId = role.RoleId, ServerId = serverId, SystemName = role.SystemName, DisplayName = role.DisplayName,
                            PlatformName = server == null ? role.Platform : server.Platform, ServerIp = server == null ? null : server.ServerIp
                        });
                    }
                }
                return new ServerRolesDto { IsSuccess = true, ServerId = serverId, ServerRoles = list };
            }
        }

        /// <summary>
        /// Gives the server the role (or updates the role it has) with the role's settings, and the
        /// binding the role is reached by.
        /// </summary>
        public ServerRoleDto AddUpdateServerRole(ServerRoleDto serverRole, int roleId, string roleName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverRole.ServerId);
                if (server == null)
                    return new ServerRoleDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = ResourceStatusCodes.ServerByIdNotFound };
                var role = scope.Repository<Roles>().GetById(roleId);
                if (role == null)
                    return new ServerRoleDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = ResourceStatusCodes.ServerRoleDetailsNotFoundMessage };

                var repository = scope.Repository<ServerRoles>();
                var entity = repository.FirstOrDefault(r => r.ServerId == server.ServerId && r.RoleId == roleId);
                var isNew = entity == null;
                entity = entity ?? new ServerRoles { ServerId = server.ServerId, RoleId = roleId, AddedBy = serverRole.ApiUserId, Guid = System.Guid.NewGuid().ToString() };
                entity.RoleName = string.IsNullOrEmpty(roleName) ? role.SystemName : roleName;
                entity.ServerIp = server.ServerIp;
                entity.SystemName = server.Name;
                entity.DisplayName = server.DisplayName;
                entity.PlatformName = server.Platform;
                entity.Capacity = serverRole.Capacity;
                entity.RdpPort = serverRole.ServerRole == null ? entity.RdpPort : serverRole.ServerRole.RdpPort;
                entity.ModifiedBy = serverRole.ApiUserId;
                var settings = Settings(serverRole);
                if (settings != null) entity.ConfigurationXml = ConvertToXml(settings);

                if (isNew)
                {
                    repository.Insert(entity);
                    scope.Repository<ServerBindings>().Insert(new ServerBindings
                    {
                        ServerId = server.ServerId, RoleId = roleId, BindingName = role.SystemName, ServerIp = server.ServerIp,
                        IsRemote = role.RemoteOnly, IsActive = true
                    });
                }
                else
                {
                    repository.Update(entity);
                }
                scope.Commit();

                var dto = ToDto(entity);
                dto.IsSuccess = true;
                dto.HttpStatus = isNew ? HttpStatusCode.Created : HttpStatusCode.OK;
                return dto;
            }
        }

        public StatusDto DeleteServerRole(int serverId, int roleId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var serverRole = scope.Repository<ServerRoles>().FirstOrDefault(r => r.ServerId == serverId && r.RoleId == roleId);
                if (serverRole == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = ResourceStatusCodes.ServerRoleDetailsNotFoundMessage };

                foreach (var binding in scope.Repository<ServerBindings>().Where(b => b.ServerId == serverId && b.RoleId == roleId).ToList())
                    scope.Repository<ServerBindings>().Delete(binding);
                scope.Repository<ServerRoles>().Delete(serverRole);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = "Server role deleted successfully." };
            }
        }

        public ServerRoleDto GetServerRoleDetails(int serverId, int roleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var serverRole = scope.Repository<ServerRoles>().FirstOrDefault(r => r.ServerId == serverId && r.RoleId == roleId);
                return serverRole == null ? null : ToDto(serverRole);
            }
        }

        public ServerRoleDto GetServerRoleDetails(int serverRoleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var serverRole = scope.Repository<ServerRoles>().GetById(serverRoleId);
                return serverRole == null ? null : ToDto(serverRole);
            }
        }

        /// <summary>
        /// How many servers hold each role.
        /// </summary>
        public ServerRolesStatsListDto ListStats(StatsSearchDto statsSearchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var roles = scope.Repository<Roles>().GetAll().ToList();
                var stats = scope.Repository<ServerRoles>().GetAll()
                    .GroupBy(r => r.RoleId)
                    .Select(g => new ServerRoleStatsDto
                    {
                        RoleName = roles.Where(r => r.RoleId == g.Key).Select(r => r.DisplayName).FirstOrDefault() ?? g.First().RoleName,
                        Count = g.Select(r => r.ServerId).Distinct().Count()
                    })
                    .OrderBy(s => s.RoleName).ToList();
                return new ServerRolesStatsListDto { IsSuccess = true, ServerRolesStats = stats, TotalRecords = stats.Count };
            }
        }

        #endregion

        #region Checks

        public HCHttpResult<ActionResultDto> IsValidServer(int serverId, TransactionMode mode = TransactionMode.Read)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Servers>().GetById(serverId) != null
                    ? Result(HttpStatusCode.OK, null)
                    : Result(HttpStatusCode.NotFound, ResourceStatusCodes.ServerByIdNotFound);
            }
        }

        public HCHttpResult<ActionResultDto> IsValidRole(int serverId, int roleId, List<int> customerIds)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var exists = serverId == 0
                    ? scope.Repository<ServerRoles>().GetById(roleId) != null
                    : scope.Repository<ServerRoles>().FirstOrDefault(r => r.ServerId == serverId && r.RoleId == roleId) != null
                      || (scope.Repository<Servers>().GetById(serverId) != null && scope.Repository<Roles>().GetById(roleId) != null);
                return exists ? Result(HttpStatusCode.OK, null) : Result(HttpStatusCode.NotFound, ResourceStatusCodes.ServerRoleDetailsNotFoundMessage);
            }
        }

        public HCHttpResult<ActionResultDto> IsValidRdpPort(int serverId, int serverRoleId, int rdpPort)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var taken = scope.Repository<ServerRoles>().FirstOrDefault(r => r.ServerId == serverId && r.ServerRoleId != serverRoleId && r.RdpPort == rdpPort);
                return taken == null
                    ? Result(HttpStatusCode.OK, null)
                    : Result(HttpStatusCode.Conflict, string.Format(ResourceStatusCodes.RdpPortTakenMessage, rdpPort, taken.RoleName));
            }
        }

        public HCHttpResult<ActionResultDto> IsValidDatabaseServerRole(int serverId, int roleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var role = scope.Repository<Roles>().GetById(roleId);
                return role != null && role.SystemName == "DBS"
                    ? Result(HttpStatusCode.OK, null)
                    : Result(HttpStatusCode.BadRequest, ResourceStatusCodes.NotDatabaseServerRoleMessage);
            }
        }

        private static HCHttpResult<ActionResultDto> Result(HttpStatusCode statusCode, string description)
        {
            return new HCHttpResult<ActionResultDto> { StatusCode = statusCode, Content = description == null ? null : new ActionResultDto { Description = description } };
        }

        #endregion

        #region Server agents

        public DotNetFrameworkVersionsDto GetDotNetFrameworkVersions(int serverId)
        {
            using (var endpoint = Endpoints.GetWebServerEndpoint(serverId))
            {
                var versions = endpoint.GetFrameworkVersions();
                return new DotNetFrameworkVersionsDto { IsSuccess = versions != null, Versions = versions == null ? new List<string>() : versions.Versions };
            }
        }

        public RamSummaryDto GetRamUsageSummary(int serverId)
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(serverId))
            {
                var summary = AutoMapper.Mapper.Map<RamSummaryDto>(endpoint.GetRamUsageSummary());
                if (summary != null) summary.IsSuccess = true;
                return summary;
            }
        }

        public SystemSummaryDto GetProcessorUsageSummary(int serverId)
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(serverId))
            {
                var summary = AutoMapper.Mapper.Map<SystemSummaryDto>(endpoint.GetProcessorUsageSummary());
                if (summary != null) summary.IsSuccess = true;
                return summary;
            }
        }

        public SystemDto GetServerSummary(int serverId)
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(serverId))
            {
                var system = endpoint.GetServerSummary();
                if (system == null) return null;
                var summary = AutoMapper.Mapper.Map<SystemDto>(system);
                var disks = (system.Disks ?? new List<BRARENEX.Common.Provisioning.Dtos.ServerInfo.DiskPDto>()).Select(d => AutoMapper.Mapper.Map<DiskDto>(d)).ToList();
                summary.DiskList = new DiskListDto { Disk = disks, TotalRecords = disks.Count };
                summary.IsSuccess = true;
                return summary;
            }
        }

        public StatusDto RestartServer(int serverId)
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(serverId))
            {
                var status = endpoint.RestartServer();
                return new StatusDto
                {
                    IsSuccess = status != null && status.IsSucceed,
                    HttpStatus = status != null && status.IsSucceed ? HttpStatusCode.OK : HttpStatusCode.InternalServerError,
                    Message = status == null ? null : status.StatusMessage
                };
            }
        }

        /// <summary>
        /// Has the server's agent run the script; its answer goes in Result.
        /// </summary>
        public ServerScriptDto RunScript(int serverId, ServerScriptDto script)
        {
            using (var endpoint = Endpoints.GetServerInfoEndpoint(serverId))
            {
                script.Result = endpoint.RunScript(string.IsNullOrEmpty(script.ScriptName) ? script.Script : script.ScriptName, script.Arguments);
                script.IsSuccess = true;
                return script;
            }
        }

        #endregion

        #region Key pairs

        public ServersDto GetAllEnabledServersWithOwnerNameAndSearchParameter(int id, string searchParameter)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var servers = scope.Repository<Servers>()
                    .Where(s => (id == 0 || s.ServerId == id) && !string.Equals(s.Status, "Disabled", StringComparison.OrdinalIgnoreCase)
                                && (s.Providers ?? string.Empty).IndexOf(searchParameter, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(ToDto).ToList();
                return new ServersDto { Servers = servers, TotalRecords = servers.Count, IsSuccess = true };
            }
        }

        public void SyncKeyPairsToServer(Servers[] servers, int userRoleId, int userId)
        {
            List<GenericTableUtility> pairs;
            using (var scope = new UnitOfWorkScope(true))
            {
                pairs = scope.Repository<GenericTableUtility>().GetAll().ToList();
            }
            foreach (var server in servers)
            {
                using (var endpoint = Endpoints.GetServerInfoEndpoint(AutoMapper.Mapper.Map<ServerDto>(server)))
                {
                    foreach (var pair in pairs)
                    {
                        var status = endpoint.SaveKeyPair(pair.KeyValuePairName, pair.KeyValuePairPath, pair.KeyValuePairContent);
                        if (status == null || !status.IsSucceed)
                            throw new InvalidOperationException(status == null ? "The server's agent did not answer" : status.StatusMessage);
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        private static ServerDto ToDto(Servers server)
        {
            var dto = AutoMapper.Mapper.Map<ServerDto>(server);
            dto.IsSuccess = true;
            return dto;
        }

        private static IList<ServerBindingDto> Bindings(UnitOfWorkScope scope, int serverId, bool? isRemote)
        {
            return scope.Repository<ServerBindings>().Where(b => b.ServerId == serverId && (isRemote == null || b.IsRemote == isRemote.Value))
                .Select(b => AutoMapper.Mapper.Map<ServerBindingDto>(b)).ToList();
        }

        /// <summary>
        /// The role's settings object: the one settings property of the DTO that is set.
        /// </summary>
        private static object Settings(ServerRoleDto serverRole)
        {
            return SettingsProperties().Select(p => p.GetValue(serverRole)).FirstOrDefault(v => v != null);
        }

        private static IEnumerable<System.Reflection.PropertyInfo> SettingsProperties()
        {
            return typeof(ServerRoleDto).GetProperties().Where(p => p.Name.EndsWith("Settings") && p.PropertyType.IsClass && p.PropertyType != typeof(string));
        }

        /// <summary>
        /// The role with its settings read back into the settings property whose type the XML names.
        /// </summary>
        private ServerRoleDto ToDto(ServerRoles serverRole)
        {
            var dto = AutoMapper.Mapper.Map<ServerRoleDto>(serverRole);
            if (!string.IsNullOrEmpty(serverRole.ConfigurationXml))
            {
                var rootName = XDocument.Parse(serverRole.ConfigurationXml).Root.Name.LocalName;
                var property = SettingsProperties().FirstOrDefault(p => p.PropertyType.Name == rootName);
                if (property != null)
                    property.SetValue(dto, ConvertFromXml(serverRole.ConfigurationXml, property.PropertyType));
            }
            dto.IsSuccess = true;
            return dto;
        }

        private StatusDto UpdateServer(int serverId, Action<Servers> update)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                if (server == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = ResourceStatusCodes.ServerByIdNotFound };
                update(server);
                scope.Repository<Servers>().Update(server);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = "Server updated successfully." };
            }
        }

        #endregion

        #region Data centers

        /// <summary>
        /// Every server kept in servers.
        /// </summary>
        public List<int> GetAllowedServerIds(int organizationId, BRARENEX.Workflow.Apis.Models.ApiUserDto apiUser)
        {
            return GetAllServersUnderApiUser(organizationId, apiUser);
        }

        public List<int> GetAllServersUnderApiUser(int organizationId, BRARENEX.Workflow.Apis.Models.ApiUserDto apiUser)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Servers>().Entities.Select(s => s.ServerId).ToList();
            }
        }

        /// <summary>
        /// Each server is its own data center.
        /// </summary>
        public BRARENEX.Workflow.Apis.Models.ServerResourcesReport.DataCenterIdsDto GetAllExternalVirtualRoles(List<int> serverIds)
        {
            return new BRARENEX.Workflow.Apis.Models.ServerResourcesReport.DataCenterIdsDto { DataCenterIds = serverIds.ToList() };
        }

        #endregion
    }
}
