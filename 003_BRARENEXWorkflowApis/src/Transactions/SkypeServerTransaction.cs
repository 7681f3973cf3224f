using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The lookups return null for an unknown user or a role without Skype settings, so callers must handle a
    /// null result rather than an empty list or a status.
    /// </summary>
    public partial class SkypeServerTransaction : TransactionBase, ISkypeServerTransaction
    {
        /// <summary>
        /// Settable property rather than constructor argument; when none is set, the methods make an
        /// EndpointsTransaction.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }


        /// <summary>
        /// Asks the Skype for Business agent at the settings' address whether it reaches its server
        /// with the settings' account.
        /// </summary>
        public StatusDto CheckSkypeConnectivity(SkypeSettingsDto skypeSettingsDto)
        {
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(skypeSettingsDto.ServerIp))
            {
                var status = endpoint.CheckConnectivity(new SkypeServerSettingsPDto { HostName = skypeSettingsDto.HostName, ServerPool = skypeSettingsDto.UserRegistrarPool, AdminName = skypeSettingsDto.AdminUserName, AdminPassword = skypeSettingsDto.AdminUserPassword });
                return new StatusDto { IsSuccess = status != null && status.IsSucceed, Message = status?.StatusMessage };
            }
        }

        public SkypeRegistrarPoolListDto GetRegistrarPools(SkypeSettingsDto skypeSettingsDto)
        {
            return null;
        }


        /// <summary>
        /// The registrar pools the server role's Skype for Business server answers, numbered in its order;
        /// null for a role without Skype settings or when the server refuses.
        /// </summary>
        public SkypeRegistrarPoolListDto GetServerRegistrarPools(int serverRoleId)
        {
            var settings = RoleSettings(serverRoleId);
            if (settings == null)
            {
                return null;
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(serverRoleId))
            {
                var pools = endpoint.GetRegistrarPools(settings);
                if (pools?.Pools == null || !pools.IsSucceed)
                {
                    return null;
                }
                return new SkypeRegistrarPoolListDto
                {
                    IsSuccess = true,
                    Pools = pools.Pools.Select((pool, i) => new SkypeRegistrarPoolDto { Id = i + 1, PoolName = pool }).ToList(),
                    TotalRecords = pools.Pools.Count
                };
            }
        }

        /// <summary>
        /// The registrar pool of the role's server the user is homed on (none when it is on none); null for an
        /// unknown user or a role without Skype settings.
        /// </summary>
        public SkypeRegistrarPoolListDto GetUserAssignedServerPools(UserServerPoolSearchDto poolSearch)
        {
            var userName = UserNameOf(poolSearch.UserId);
            var pools = userName == null ? null : GetServerRegistrarPools(poolSearch.ServerRoleId);
            if (pools == null)
            {
                return null;
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(poolSearch.ServerRoleId))
            {
                var held = endpoint.GetSkypeUser(new SkypeUserPDto { UserName = userName });
                pools.Pools = pools.Pools.Where(p => p.PoolName == held?.RegistrarPool).ToList();
                pools.TotalRecords = pools.Pools.Count;
                return pools;
            }
        }


        /// <summary>
        /// Moves the user to the first registrar pool given, which must be one of the role's server.
        /// </summary>
        public StatusDto AssignServerPools2User(AssignSkypeServerPoolListDto assignServerPoolDto)
        {
            var userName = UserNameOf(assignServerPoolDto.UserId);
            var pool = assignServerPoolDto.Pools.FirstOrDefault();
            if (userName == null)
            {
                return Result(false, "The user " + assignServerPoolDto.UserId + " is not known.");
            }
            if (pool == null || pool.SkypeServerPoolId == 0)
            {
                return Result(false, "The registrar pool " + pool?.PoolName + " is not one of the server's.");
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(assignServerPoolDto.SkypeServerRoleId))
            {
                var status = endpoint.MoveSkypeUser(new SkypeUserPDto { UserName = userName, RegistrarPool = pool.PoolName });
                return Result(status != null && status.IsSucceed, status?.StatusMessage);
            }
        }


        /// <summary>
        /// isHost defaults to false, so existing callers that omit it get the non-host lookup once
        /// one exists.
        /// </summary>
        public SkypeUserPoliciesListDto GetSkypeUserPolicies(UsersSkypeUserPolicySearch usersSkypeUserPolicy, bool isHost = false)
        {
            // Every policy of the role's server; for a user, those granted it are selected.
            var userName = isHost ? null : UserNameOf(usersSkypeUserPolicy.UserId);
            var policies = isHost || userName != null ? ServerPolicies(usersSkypeUserPolicy.ServerRoleId) : null;
            if (policies == null)
            {
                return null;
            }
            var list = policies.Select((p, i) => new { Policy = p, Id = i + 1 })
                .Select(p => new SkypeUserPolicyDto
                {
                    Id = p.Id,
                    Name = p.Policy.Name,
                    DisplayName = p.Policy.PolicyType + ": " + p.Policy.Name,
                    Description = p.Policy.Description,
                    IsSelected = !isHost && (p.Policy.Users ?? new List<string>()).Contains(userName, StringComparer.OrdinalIgnoreCase),
                    PolicyTypeId = Array.IndexOf(PolicyTypes, p.Policy.PolicyType) + 1
                }).ToList();
            return new SkypeUserPoliciesListDto { IsSuccess = true, SkypeUserPolicies = list };
        }

        /// <summary>
        /// Grants the user the policies marked assigned, each of the role's server (its type taken from there
        /// when not given).
        /// </summary>
        public StatusDto AssignSkypeUserPolicies2User(AssignSkypeUserPolicyListDto assignSkypeUserPolicy)
        {
            var userName = UserNameOf(assignSkypeUserPolicy.UserId);
            var policies = userName == null ? null : ServerPolicies(assignSkypeUserPolicy.ServerRoleId);
            if (policies == null)
            {
                return Result(false, "The user " + assignSkypeUserPolicy.UserId + " or the server's policies are not known.");
            }
            var grants = (assignSkypeUserPolicy.AssignedPolicies ?? new List<AssignSkypeUserPolicyDto>())
                .Where(p => p.IsPolicyAssigned)
                .Select(p => new SkypeUserPolicyPDto
                {
                    Name = p.Name,
                    PolicyType = string.IsNullOrEmpty(p.PolicyType) ? policies.FirstOrDefault(s => s.Name == p.Name)?.PolicyType : p.PolicyType
                }).ToList();
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(assignSkypeUserPolicy.ServerRoleId))
            {
                var status = endpoint.UpdateSkypeUserPolicySettings(new SkypeUserPolicySettingsPDto { UserName = userName, Policies = grants });
                return Result(status != null && status.IsSucceed, status?.StatusMessage);
            }
        }

        /// <summary>
        /// The policy types, in the order of SkypeUserPoliciesListDto's lists (PolicyTypeId is the place, from 1).
        /// </summary>
        private static readonly string[] PolicyTypes = { "Conferencing", "ClientVersion", "Pin", "ExternalAccess", "Archiving", "Location", "Mobility", "PersistentChat", "Client", "Voice", "DialIn" };

        /// <summary>
        /// The user policies of the role's server, each with the users granted it; null for a role without
        /// Skype settings or when the server refuses.
        /// </summary>
        private List<SkypeUserPolicyPDto> ServerPolicies(int serverRoleId)
        {
            var settings = RoleSettings(serverRoleId);
            if (settings == null)
            {
                return null;
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(serverRoleId))
            {
                var policies = endpoint.GetSkypeUserPolicies(settings);
                return policies == null || !policies.IsSucceed ? null : policies.Policies ?? new List<SkypeUserPolicyPDto>();
            }
        }

        /// <summary>
        /// The name of the panel user (its Skype user's), or null for an unknown user.
        /// </summary>
        private static string UserNameOf(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return userId > 0 ? scope.Repository<User>().GetById(userId)?.UserName : null;
            }
        }

        private static StatusDto Result(bool succeeded, string message)
        {
            return new StatusDto { IsSuccess = succeeded, HasErrors = !succeeded, Message = message };
        }

        /// <summary>
        /// The time zones the server role's Skype for Business server knows; null for a role without Skype
        /// settings or when the server refuses.
        /// </summary>
        public SkypeTimeZoneListDto GetTimeZones(int serverRoleId) {
            var settings = RoleSettings(serverRoleId);
            if (settings == null)
            {
                return null;
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(serverRoleId))
            {
                var zones = endpoint.GetTimeZones(settings);
                return zones?.TimeZones == null || !zones.IsSucceed ? null : new SkypeTimeZoneListDto
                {
                    IsSuccess = true,
                    TimeZones = zones.TimeZones.Select(z => new SkypeTimeZoneDto { Id = z.Id, Name = z.Name, DisplayName = z.DisplayName }).ToList()
                };
            }
        }

        /// <summary>
        /// The Skype for Business server settings of the server role, or null when it has none.
        /// </summary>
        private SkypeServerSettingsPDto RoleSettings(int serverRoleId)
        {
            var role = ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId)?.SkypeRoleSettings;
            return role == null ? null : new SkypeServerSettingsPDto
            {
                HostName = role.HostName,
                ServerPool = role.ServerPool,
                AdminName = role.AdministratorLogin,
                AdminPassword = role.AdministratorPassword
            };
        }

        #region ApplicationServices


        public SkypeApplicationServicesListDto GetApplicationServices(SkypeSettingsDto skypeSettingsDto)
        {
            return null;
        }


        /// <summary>
        /// The application services the server role's Skype for Business server answers, numbered in its order;
        /// null for a role without Skype settings or when the server refuses.
        /// </summary>
        public SkypeApplicationServicesListDto GetServerApplicationServices(int serverRoleId)
        {
            var settings = RoleSettings(serverRoleId);
            if (settings == null)
            {
                return null;
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(serverRoleId))
            {
                var services = endpoint.GetApplicationServices(settings);
                if (services?.ApplicationServices == null || !services.IsSucceed)
                {
                    return null;
                }
                return new SkypeApplicationServicesListDto
                {
                    IsSuccess = true,
                    ApplicationServices = services.ApplicationServices.Select((s, i) => new SkypeApplicationServiceDto { Id = i + 1, ApplicationServiceName = s }).ToList(),
                    TotalRecords = services.ApplicationServices.Count
                };
            }
        }

        /// <summary>
        /// The application services of the role's server the user is given; null for an unknown user or a role
        /// without Skype settings.
        /// </summary>
        public SkypeApplicationServicesListDto GetUserAssignedApplicationServices( UserServerApplicationServiceSearchDto searchDto)
        {
            var userName = UserNameOf(searchDto.UserId);
            var services = userName == null ? null : GetServerApplicationServices(searchDto.ServerRoleId);
            if (services == null)
            {
                return null;
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(searchDto.ServerRoleId))
            {
                var held = endpoint.GetSkypeUser(new SkypeUserPDto { UserName = userName })?.ApplicationServices ?? new List<string>();
                services.ApplicationServices = services.ApplicationServices.Where(s => held.Contains(s.ApplicationServiceName)).ToList();
                services.TotalRecords = services.ApplicationServices.Count;
                return services;
            }
        }


        /// <summary>
        /// Gives the user the application services listed (in place of its former ones).
        /// </summary>
        public StatusDto AssignSkypeApplicationServices2User(AssignSkypeApplicationServiceListDto assignApplicationServiceListDto)
        {
            var userName = UserNameOf(assignApplicationServiceListDto.UserId);
            if (userName == null)
            {
                return Result(false, "The user " + assignApplicationServiceListDto.UserId + " is not known.");
            }
            var unknown = assignApplicationServiceListDto.ApplicationServices.FirstOrDefault(s => s.ApplicationServiceId == 0);
            if (unknown != null)
            {
                return Result(false, "The application service " + unknown.ApplicationServiceName + " is not one of the server's.");
            }
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(assignApplicationServiceListDto.SkypeServerRoleId))
            {
                var status = endpoint.UpdateSkypeUserApplicationServices(new SkypeUserPDto
                {
                    UserName = userName,
                    ApplicationServices = assignApplicationServiceListDto.ApplicationServices.Select(s => s.ApplicationServiceName).ToList()
                });
                return Result(status != null && status.IsSucceed, status?.StatusMessage);
            }
        }
        #endregion

        #region Response group servers

        public StatusDto ConnectToSkypeServer(SkypeServerDto skypeServer)
        {
            using (var endpoint = (Endpoints ?? new EndpointsTransaction()).GetSkypeEndpoint(skypeServer.Ip))
            {
                var status = endpoint.CheckConnectivity(new SkypeServerSettingsPDto { HostName = skypeServer.ServerName, AdminName = skypeServer.Username, AdminPassword = skypeServer.Password });
                if (status == null || !status.IsSucceed)
                {
                    throw new InvalidOperationException(status?.StatusMessage ?? "The Skype for Business server did not answer.");
                }
                return new StatusDto { IsSuccess = true, Message = status.StatusMessage };
            }
        }

        public SkypeServerDto GetSkypeServerByIp(int organizationId, string ip)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<SkypeGroupServer>().FirstOrDefault(s => s.OrganizationId == organizationId && s.Ip == ip);
                return server == null ? null : new SkypeServerDto
                {
                    Id = server.SkypeServerId,
                    SkypeServerId = server.SkypeServerId,
                    SkypeGroupId = server.ResponseGroupId,
                    OrganizationId = server.OrganizationId,
                    ServerName = server.ServerName,
                    Ip = server.Ip,
                    Username = server.Username
                };
            }
        }

        #endregion

        #region The skype-server routes' forms

        // The skype-server routes ask in these forms for what the members above answer.

        public StatusDto CheckServerConnectivity(SkypeSettingsDto skypeSettings)
        {
            return CheckSkypeConnectivity(skypeSettings);
        }

        public IList<SkypeRegistrarPoolDto> ListRegistrarPools(SkypeSettingsDto skypeSettings)
        {
            return GetRegistrarPools(skypeSettings)?.Pools;
        }

        public IList<SkypeRegistrarPoolDto> ListRegistrarPools(int serverRoleId)
        {
            return GetServerRegistrarPools(serverRoleId)?.Pools;
        }

        public IList<AssignSkypeServerPoolDto> ListUserAssignedServerPools(int serverRoleId, int userId)
        {
            return GetUserAssignedServerPools(new UserServerPoolSearchDto { ServerRoleId = serverRoleId, UserId = userId })?.Pools?
                .Select(p => new AssignSkypeServerPoolDto { PoolName = p.PoolName, ServerRoleId = serverRoleId, UserId = userId, SkypeServerPoolId = p.Id })
                .ToList();
        }

        public StatusDto AssignRegistrarServerPools(AssignSkypeServerPoolListDto assignServerPoolDto)
        {
            return AssignServerPools2User(assignServerPoolDto);
        }

        public IList<SkypeTimeZoneDto> ListServerTimeZones(int serverRoleId)
        {
            return GetTimeZones(serverRoleId)?.TimeZones;
        }

        public IList<SkypeUserPoliciesListDto> ListUserSkypePolicies(int serverRoleId, int userId = 0)
        {
            var policies = GetSkypeUserPolicies(new UsersSkypeUserPolicySearch { ServerRoleId = serverRoleId, UserId = userId }, userId == 0);
            return policies == null ? null : new List<SkypeUserPoliciesListDto> { policies };
        }

        public StatusDto AssignUserSkypePolicies(AssignSkypeUserPolicyListDto assignSkypeUserPolicy)
        {
            return AssignSkypeUserPolicies2User(assignSkypeUserPolicy);
        }

        public IList<SkypeApplicationServiceDto> ListApplicationServices(SkypeSettingsDto skypeSettings)
        {
            return GetApplicationServices(skypeSettings)?.ApplicationServices;
        }

        public IList<SkypeApplicationServiceDto> ListApplicationServices(int serverRoleId)
        {
            return GetServerApplicationServices(serverRoleId)?.ApplicationServices;
        }

        public IList<AssignSkypeApplicationServiceDto> ListUserAssignedApplicationServices(int serverRoleId, int userId)
        {
            return GetUserAssignedApplicationServices(new UserServerApplicationServiceSearchDto { ServerRoleId = serverRoleId, UserId = userId })?.ApplicationServices?
                .Select(a => new AssignSkypeApplicationServiceDto { ApplicationServiceName = a.ApplicationServiceName, ServerRoleId = serverRoleId, UserId = userId, ApplicationServiceId = a.Id })
                .ToList();
        }

        public StatusDto AssignApplicationServices(AssignSkypeApplicationServiceListDto assignApplicationServiceListDto)
        {
            return AssignSkypeApplicationServices2User(assignApplicationServiceListDto);
        }

        #endregion
    }
}
