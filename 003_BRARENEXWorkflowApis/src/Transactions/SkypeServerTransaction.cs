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
    /// Every operation here returns null and reads none of its arguments, so callers must handle a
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

        public SkypeRegistrarPoolListDto GetUserAssignedServerPools(UserServerPoolSearchDto poolSearch)
        {
            return null;
        }


        public StatusDto AssignServerPools2User(AssignSkypeServerPoolListDto assignServerPoolDto)
        {
            return null;
        }


        /// <summary>
        /// isHost defaults to false, so existing callers that omit it get the non-host lookup once
        /// one exists.
        /// </summary>
        public SkypeUserPoliciesListDto GetSkypeUserPolicies(UsersSkypeUserPolicySearch usersSkypeUserPolicy, bool isHost = false)
        {
            return null;
        }

        public StatusDto AssignSkypeUserPolicies2User(AssignSkypeUserPolicyListDto assignSkypeUserPolicy)
        {
            return null;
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


        public SkypeApplicationServicesListDto GetServerApplicationServices(int serverRoleId)
        {
            return null;
        }

        public SkypeApplicationServicesListDto GetUserAssignedApplicationServices( UserServerApplicationServiceSearchDto searchDto)
        {
            return null;
        }


        public StatusDto AssignSkypeApplicationServices2User(AssignSkypeApplicationServiceListDto assignApplicationServiceListDto)
        {
            return null;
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
