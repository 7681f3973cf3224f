using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Website;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the load balancer places new resources by: each server role with its capacity (0: no
    /// limit) and the websites and virtual machines already on it, the servers dedicated to the
    /// user (UserId), and the customer's websites, virtual machines and the templates of the nodes.
    /// </summary>
    public partial class ServersTransaction
    {
        #region Load balancing

        public List<ServerDto> GetServerInformationByRole(string serverRole)
        {
            return RoleServers(r => string.Equals(r.SystemName, serverRole, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The servers of the role dedicated to the user.
        /// </summary>
        public List<ServerDto> GetDedicatedServerInformationByRole(string serverRole)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dedicated = scope.Repository<DedicatedServerSetting>().Where(d => d.UserId == UserId).Select(d => d.ServerId).ToList();
                var websites = scope.Repository<Website>().Where(w => w.OwnerId == UserId).Select(w => w.ServerId);
                var machines = scope.Repository<VirtualMachine>().Where(v => v.OwnerId == UserId).Select(v => v.ServerId);
                var used = websites.Concat(machines).ToList();
                var servers = GetServerInformationByRole(serverRole).Where(s => dedicated.Contains(s.ServerId)).ToList();
                servers.ForEach(s => s.hasOtherSectionsOfProfile = used.Contains(s.ServerId));
                return servers;
            }
        }

        /// <summary>
        /// The servers holding the role (role id) whose provider names providerName (any when empty).
        /// </summary>
        public List<DataCenterOVHDetailModel> GetWithServerRoleId(int serverRoleId, string providerName)
        {
            return GetWithServerRoleId(serverRoleId)
                .Where(s => string.IsNullOrEmpty(providerName) || (s.providerName ?? "").IndexOf(providerName, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(s => new DataCenterOVHDetailModel { ServerId = s.ServerId, ServerRoleId = s.ServerRoleId, DisplayName = s.DisplayName, ProviderName = s.providerName })
                .ToList();
        }

        /// <summary>
        /// The servers holding the role (role id), each with the first template kept for it.
        /// </summary>
        public List<ServerDto> GetWithServerRoleId(int serverRoleId)
        {
            var servers = RoleServers(r => r.RoleId == serverRoleId);
            using (var scope = new UnitOfWorkScope())
            {
                var templates = scope.Repository<VmOsTemplate>().GetAll().OrderBy(t => t.VmOsTemplateId).ToList();
                servers.ForEach(s => s.iaaSTemplateTypesId = templates.Where(t => t.ServerId == s.ServerId).Select(t => t.VmOsTemplateId).FirstOrDefault());
            }
            return servers;
        }

        /// <summary>
        /// The websites of the profile's user, oldest first.
        /// </summary>
        public WebsiteDto[] GetWebserverIdOfUserWebsites(int profileId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var userId = ProfileUserId(scope, profileId);
                return scope.Repository<Website>().Where(w => w.OwnerId == userId).OrderBy(w => w.WebsiteId)
                    .Select(w => new WebsiteDto { WebsiteId = w.WebsiteId, ServerId = w.ServerId }).ToArray();
            }
        }

        /// <summary>
        /// The server with the first of its roles; null when there is no such server.
        /// </summary>
        public ServerDto GetServerInformationById(int serverId)
        {
            return GetServerInformationById(new[] { serverId }).FirstOrDefault();
        }

        /// <summary>
        /// Each role the servers hold (a server with no role: once, without role).
        /// </summary>
        public List<ServerDto> GetServerInformationById(int[] serverIds)
        {
            var servers = RoleServers(r => true).Where(s => serverIds.Contains(s.ServerId)).ToList();
            using (var scope = new UnitOfWorkScope())
            {
                servers.AddRange(scope.Repository<Servers>().Where(s => serverIds.Contains(s.ServerId) && servers.All(r => r.ServerId != s.ServerId))
                    .Select(ToDto));
            }
            return servers;
        }

        /// <summary>
        /// The server of the role with free space among the nodes the user's sites are on (the
        /// server first); null when none.
        /// </summary>
        public ServerDto GetServerByUserAssumedNodes(int serverId, string serverRole, string siteServerIds, bool withAvailableSpace, int[] sites)
        {
            var nodes = new[] { serverId }.Concat(sites ?? new int[0]).ToList();
            return GetServerInformationByRole(serverRole)
                .Where(s => nodes.Contains(s.ServerId) && (!withAvailableSpace || s.hasAvailableSpace))
                .OrderBy(s => nodes.IndexOf(s.ServerId)).FirstOrDefault();
        }

        /// <summary>
        /// The templates of the virtual machines, by display name.
        /// </summary>
        public Task<Dictionary<string, int>> GetTemplates()
        {
            return Task.Run(() =>
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<VmOsTemplate>().GetAll().OrderBy(t => t.VmOsTemplateId)
                        .GroupBy(t => t.DisplayName ?? t.VmOsTemplateId.ToString()).ToDictionary(g => g.Key, g => g.First().VmOsTemplateId);
                }
            });
        }

        /// <summary>
        /// The templates of this base system (Windows, Linux) kept for the role (role id).
        /// </summary>
        public List<int> GetWithBaseOsTemplate(string baseOsType, int roleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<VmOsTemplate>()
                    .Where(t => t.RoleId == roleId && string.Equals(t.BaseOsType, baseOsType, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(t => t.VmOsTemplateId).Select(t => t.VmOsTemplateId).ToList();
            }
        }

        /// <summary>
        /// The servers keeping one of the templates for the base OS type (0: any), each with that
        /// template.
        /// </summary>
        public List<ServerDto> GetServerByOsTemplateTypeId(List<int> templates, int baseOsTypeId, List<ServerDto> servers)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var kept = scope.Repository<VmOsTemplate>()
                    .Where(t => templates.Contains(t.VmOsTemplateId) && (baseOsTypeId == 0 || t.ResourceComponentPropId == baseOsTypeId))
                    .OrderBy(t => t.VmOsTemplateId).ToList();
                var result = servers.Where(s => kept.Any(t => t.ServerId == s.ServerId)).ToList();
                result.ForEach(s => s.iaaSTemplateTypesId = kept.First(t => t.ServerId == s.ServerId).VmOsTemplateId);
                return result;
            }
        }

        /// <summary>
        /// The servers with free space keeping a template that fits the requested hard drive and
        /// RAM (a template's size and minimum RAM no larger than asked) and at least one core.
        /// </summary>
        public List<ServerDto> FilterWithAvailableSpace(int reqHardDriveSize, int reqRamSize, int reqCpuCores, IEnumerable<ServerDto> servers)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var templates = scope.Repository<VmOsTemplate>().Where(t => t.TemplateSize <= reqHardDriveSize && t.MinimumRam <= reqRamSize).ToList();
                return servers.Where(s => s.hasAvailableSpace && reqCpuCores > 0 && templates.Any(t => t.ServerId == s.ServerId)).ToList();
            }
        }

        /// <summary>
        /// The servers the websites of the profile's user are on.
        /// </summary>
        public List<int> GetIdewebserverIdBasedOnProfile(int profileId)
        {
            return GetWebserverIdOfUserWebsites(profileId).Select(w => w.ServerId).Distinct().ToList();
        }

        /// <summary>
        /// The websites of the profile's user, grouped by the server (farm) they are on.
        /// </summary>
        public IGrouping<string, ServerRelatedSiteEntityDetailDto>[] GetCentralizedFarmsCluster(int profileId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var userId = ProfileUserId(scope, profileId);
                var servers = scope.Repository<Servers>().GetAll().ToList();
                return scope.Repository<Website>().Where(w => w.OwnerId == userId)
                    .Select(w => new ServerRelatedSiteEntityDetailDto { ServerId = w.ServerId, ServerRoleId = w.ServerRoleId, WebsiteId = w.WebsiteId })
                    .GroupBy(w => servers.Where(s => s.ServerId == w.ServerId).Select(s => s.Name).FirstOrDefault() ?? w.ServerId.ToString())
                    .ToArray();
            }
        }

        /// <summary>
        /// The server dedicated to the user that holds the role (role id); null when none.
        /// </summary>
        public ServerDto GetServerInformationByCusomerForProviderName(int userId, int serverRoleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dedicated = scope.Repository<DedicatedServerSetting>().Where(d => d.UserId == userId).Select(d => d.ServerId).ToList();
                return GetWithServerRoleId(serverRoleId).FirstOrDefault(s => dedicated.Contains(s.ServerId));
            }
        }

        /// <summary>
        /// The virtual machines of the profile's user named by VmUniqueName.
        /// </summary>
        public List<CustomerVirtualMachineDto> GetVirtualMachinesByProfileId(int profileId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var userId = ProfileUserId(scope, profileId);
                return scope.Repository<VirtualMachine>().Where(v => v.OwnerId == userId && (v.DisplayName ?? "").Contains("-virtualmachine-"))
                    .Select(v => new CustomerVirtualMachineDto { VirtualMachineId = v.VirtualMachineId, ServerId = v.ServerId, vmUniqueId = v.DisplayName })
                    .ToList();
            }
        }

        /// <summary>
        /// The virtualization role of the server if its provider names the preferred one and it has
        /// free space; else an empty one (ServerId 0).
        /// </summary>
        public ServerForVirtualMachineDto GetServerByServerRoleIdWithUserPreference(int serverId, int serverRoleId, string preferredProvider, string installationIds)
        {
            return VmServer(s => s.ServerId == serverId && (s.providerName ?? "").IndexOf(preferredProvider ?? "", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// The virtualization role with free space on the server; else an empty one (ServerId 0).
        /// </summary>
        public ServerForVirtualMachineDto GetVmServerByUserAssumedNodes(int serverId, string installationIds)
        {
            return VmServer(s => s.ServerId == serverId);
        }

        #endregion

        #region Private load balancing methods

        /// <summary>
        /// The server roles of the catalogue's roles that match, with their servers and space.
        /// </summary>
        private List<ServerDto> RoleServers(Func<Roles, bool> role)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var roles = scope.Repository<Roles>().GetAll().Where(role).ToList();
                var servers = scope.Repository<Servers>().GetAll().ToList();
                var websites = scope.Repository<Website>().GetAll().ToList();
                var machines = scope.Repository<VirtualMachine>().GetAll().ToList();
                return scope.Repository<ServerRoles>().GetAll()
                    .Where(r => roles.Any(x => x.RoleId == r.RoleId) && servers.Any(s => s.ServerId == r.ServerId))
                    .OrderBy(r => r.ServerId).ThenBy(r => r.ServerRoleId)
                    .Select(r =>
                    {
                        var dto = ToDto(servers.First(s => s.ServerId == r.ServerId));
                        dto.ServerRoleId = r.ServerRoleId;
                        dto.RoleId = r.RoleId;
                        dto.serverRole = roles.First(x => x.RoleId == r.RoleId).SystemName;
                        dto.providerName = r.ProviderType ?? dto.Providers;
                        dto.spaceToOccupy = r.Capacity;
                        dto.spaceTaken = websites.Count(w => w.ServerRoleId == r.ServerRoleId) + machines.Count(v => v.ServerRoleId == r.ServerRoleId);
                        dto.hasAvailableSpace = r.Capacity == 0 || dto.spaceTaken < r.Capacity;
                        return dto;
                    }).ToList();
            }
        }

        private ServerForVirtualMachineDto VmServer(Func<ServerDto, bool> match)
        {
            var server = GetServerInformationByRole(Constants.ProvisioningConstants.APINode).FirstOrDefault(s => s.hasAvailableSpace && match(s));
            if (server == null)
                return new ServerForVirtualMachineDto();
            var found = new ServerForVirtualMachineDto
            {
                IsSuccess = true, ServerId = server.ServerId, SystemName = server.SystemName, DisplayName = server.DisplayName,
                ServerIp = server.ServerIp, Platform = server.Platform, Providers = server.Providers,
                ServerRoleId = server.ServerRoleId, RoleId = server.RoleId, serverRole = server.serverRole, providerName = server.providerName,
                spaceToOccupy = server.spaceToOccupy, spaceTaken = server.spaceTaken, hasAvailableSpace = server.hasAvailableSpace
            };
            using (var scope = new UnitOfWorkScope())
            {
                found.vmCenterExternalId = scope.Repository<ServerRoles>().GetById(server.ServerRoleId)?.Guid;
            }
            return found;
        }

        private static int ProfileUserId(UnitOfWorkScope scope, int profileId)
        {
            return scope.Repository<UserProfile>().GetById(profileId)?.UserId ?? 0;
        }

        #endregion
    }
}
