using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The response groups of the organizations: kept in skypegroup (their servers in skypegroupserver) and
    /// made, changed and removed on the Skype for Business server of their first server's address. Works in
    /// the unit of work its caller, SkypeGroupTransaction, has opened.
    /// </summary>
    public static class ResponseGroupFactory
    {
        #region Private Methods

        private static UnitOfWorkScope Scope => UnitOfWorkScope.Current;

        private static SkypeGroup GetGroup(int skypeGroupId)
        {
            return Scope.Repository<SkypeGroup>().FirstOrDefault(g => g.ResponseGroupId == skypeGroupId && !g.IsDeleted);
        }

        private static List<SkypeGroupServer> GetServers(int skypeGroupId)
        {
            return Scope.Repository<SkypeGroupServer>().Where(s => s.ResponseGroupId == skypeGroupId).OrderBy(s => s.SkypeServerId).ToList();
        }

        /// <summary>
        /// Asks the Skype for Business server the group is on (its first server) to do the work.
        /// </summary>
        private static void Provision(string serverIp, Func<ISkypeEndpoint, StatusPDto> work)
        {
            using (var endpoint = new EndpointsTransaction().GetSkypeEndpoint(serverIp))
            {
                var status = work(endpoint);
                if (status == null || !status.IsSucceed)
                {
                    throw new InvalidOperationException(status?.StatusMessage ?? "The Skype for Business server did not answer.");
                }
            }
        }

        private static SkypeGroupDto ToDto(SkypeGroup group, List<SkypeGroupServer> servers)
        {
            return new SkypeGroupDto
            {
                SkypeGroupId = group.ResponseGroupId,
                ResponseGroupId = group.ResponseGroupId,
                OrganizationName = group.OrganizationName,
                GroupIdentity = group.GroupIdentity,
                IsDisabled = group.IsDisabled,
                ResponseGroupName = group.ResponseGroupName,
                OrganizationId = group.OrganizationId,
                ServerRoleId = group.ServerRoleId,
                Description = group.Description,
                UserName = group.UserName,
                EwsUrl = group.EwsUrl,
                EwsLogin = group.EwsLogin,
                AgentAlertTime = group.AgentAlertTime,
                RoutingMethod = group.RoutingMethod,
                ParticipationPolicy = group.ParticipationPolicy,
                OwnerId = group.OwnerId,
                SkypeServersList = servers.Select(s => new SkypeServerDto
                {
                    Id = s.SkypeServerId,
                    SkypeServerId = s.SkypeServerId,
                    SkypeGroupId = s.ResponseGroupId,
                    OrganizationId = s.OrganizationId,
                    ServerName = s.ServerName,
                    Ip = s.Ip,
                    Username = s.Username
                }).ToList(),
                IsSuccess = true
            };
        }

        #endregion

        /// <summary>
        /// Makes the response group on its first server and keeps it with its servers.
        /// </summary>
        public static SkypeGroupDto AddResponseGroup(SkypeGroupDto skypeGroupDto)
        {
            var servers = skypeGroupDto.SkypeServersList ?? new List<SkypeServerDto>();
            if (!servers.Any())
            {
                throw new InvalidOperationException("A response group is added on a Skype server.");
            }
            var group = new SkypeGroup
            {
                ResponseGroupName = skypeGroupDto.ResponseGroupName,
                OrganizationId = skypeGroupDto.OrganizationId,
                ServerRoleId = skypeGroupDto.ServerRoleId,
                Description = skypeGroupDto.Description,
                UserName = skypeGroupDto.UserName,
                Password = skypeGroupDto.Password,
                EwsUrl = skypeGroupDto.EwsUrl,
                EwsLogin = skypeGroupDto.EwsLogin,
                EwsPassword = skypeGroupDto.EwsPassword,
                AgentAlertTime = skypeGroupDto.AgentAlertTime,
                RoutingMethod = skypeGroupDto.RoutingMethod,
                ParticipationPolicy = skypeGroupDto.ParticipationPolicy,
                OwnerId = skypeGroupDto.OwnerId,
                OrganizationName = skypeGroupDto.OrganizationName,
                AddedBy = skypeGroupDto.AddedBy
            };
            Scope.Repository<SkypeGroup>().Insert(group);
            foreach (var server in servers)
            {
                Scope.Repository<SkypeGroupServer>().Insert(new SkypeGroupServer
                {
                    ResponseGroupId = group.ResponseGroupId,
                    OrganizationId = group.OrganizationId,
                    ServerName = server.ServerName,
                    Ip = server.Ip,
                    Username = server.Username
                });
            }
            Provision(servers.First().Ip, endpoint => endpoint.AddResponseGroup(new SkypeResponseGroupPDto { Name = group.ResponseGroupName, Description = group.Description }));
            Scope.Commit();
            return ToDto(group, GetServers(group.ResponseGroupId));
        }

        /// <summary>
        /// The response groups of an organization (all when none is named), by name, a page of them.
        /// </summary>
        public static SkypeGroupListDto ListSkypeGroups(SkypeGroupSearchDto searchDetails)
        {
            searchDetails = searchDetails ?? new SkypeGroupSearchDto();
            var groups = Scope.Repository<SkypeGroup>().Where(g => !g.IsDeleted
                    && (searchDetails.OrganizationId <= 0 || g.OrganizationId == searchDetails.OrganizationId)
                    && (searchDetails.OwnerId <= 0 || g.OwnerId == searchDetails.OwnerId)
                    && (string.IsNullOrEmpty(searchDetails.ResponseGroupName) || (g.ResponseGroupName ?? "").IndexOf(searchDetails.ResponseGroupName, StringComparison.OrdinalIgnoreCase) >= 0))
                .OrderBy(g => g.ResponseGroupName).ToList();
            var page = searchDetails.PageSize > 0
                ? groups.Skip(Math.Max(searchDetails.CurrentPage - 1, 0) * searchDetails.PageSize).Take(searchDetails.PageSize)
                : groups;
            return new SkypeGroupListDto
            {
                SkypeGroups = page.Select(g => ToDto(g, GetServers(g.ResponseGroupId))).ToList(),
                TotalRecords = groups.Count,
                IsSuccess = true
            };
        }

        public static SkypeGroupDto GetSkypeGroupDetails(int skypeGroupId)
        {
            var group = GetGroup(skypeGroupId);
            return group == null ? null : ToDto(group, GetServers(skypeGroupId));
        }

        /// <summary>
        /// Removes the response group from its server and from the panel.
        /// </summary>
        public static StatusDto DeleteSkypeGroup(SkypeGroupDeleteDto deleteSkypeGroup)
        {
            var group = GetGroup(deleteSkypeGroup.ResponseGroupId);
            if (group == null)
            {
                return new StatusDto { IsSuccess = false, Message = "Invalid response group ID" };
            }
            var servers = GetServers(group.ResponseGroupId);
            if (servers.Any())
            {
                Provision(servers.First().Ip, endpoint => endpoint.DeleteResponseGroup(new SkypeResponseGroupPDto { Name = group.ResponseGroupName }));
            }
            foreach (var server in servers)
            {
                Scope.Repository<SkypeGroupServer>().Delete(server);
            }
            Scope.Repository<SkypeGroup>().Delete(group);
            Scope.Commit();
            return new StatusDto { IsSuccess = true };
        }

        public static SkypeGroupDto GetResponseGroupProperties(int groupId)
        {
            return GetSkypeGroupDetails(groupId);
        }

        /// <summary>
        /// Changes the group's description on its server, its agent alert time, and its routing method, participation
        /// policy, Exchange Web Services login and password where given.
        /// </summary>
        public static StatusDto UpdateResponseGroupProperties(SkypeGroupDto skypeGroupDto)
        {
            var group = GetGroup(skypeGroupDto.SkypeGroupId);
            if (group == null)
            {
                return new StatusDto { IsSuccess = false, Message = "Invalid response group ID" };
            }
            group.Description = skypeGroupDto.Description ?? group.Description;
            group.EwsUrl = skypeGroupDto.EwsUrl ?? group.EwsUrl;
            group.EwsLogin = skypeGroupDto.EwsLogin ?? group.EwsLogin;
            group.EwsPassword = skypeGroupDto.EwsPassword ?? group.EwsPassword;
            group.Password = skypeGroupDto.Password ?? group.Password;
            group.AgentAlertTime = skypeGroupDto.AgentAlertTime;
            group.RoutingMethod = skypeGroupDto.RoutingMethod ?? group.RoutingMethod;
            group.ParticipationPolicy = skypeGroupDto.ParticipationPolicy ?? group.ParticipationPolicy;
            var servers = GetServers(group.ResponseGroupId);
            if (servers.Any())
            {
                Provision(servers.First().Ip, endpoint => endpoint.UpdateResponseGroup(new SkypeResponseGroupPDto { Name = group.ResponseGroupName, Description = group.Description }));
            }
            Scope.Repository<SkypeGroup>().Update(group);
            Scope.Commit();
            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The organization's response group of that name, or null.
        /// </summary>
        public static SkypeGroupDto GetSkypeGroupByName(int organizationId, string responseGroupName)
        {
            var group = Scope.Repository<SkypeGroup>().FirstOrDefault(g => !g.IsDeleted && g.OrganizationId == organizationId
                && string.Equals(g.ResponseGroupName, responseGroupName, StringComparison.OrdinalIgnoreCase));
            return group == null ? null : ToDto(group, GetServers(group.ResponseGroupId));
        }

        /// <summary>
        /// Adds the servers given to the group's servers.
        /// </summary>
        public static StatusDto UpdateGroupSkypeServers(SkypeGroupDto skypeGroupDto)
        {
            foreach (var server in skypeGroupDto.SkypeServersList ?? new List<SkypeServerDto>())
            {
                Scope.Repository<SkypeGroupServer>().Insert(new SkypeGroupServer
                {
                    ResponseGroupId = skypeGroupDto.SkypeGroupId,
                    OrganizationId = skypeGroupDto.OrganizationId,
                    ServerName = server.ServerName,
                    Ip = server.Ip,
                    Username = server.Username
                });
            }
            Scope.Commit();
            return new StatusDto { IsSuccess = true };
        }
    }
}
