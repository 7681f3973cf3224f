using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ActiveDirectoryTransaction
    {
        #region Resources sync

        /// <summary>
        /// The directory objects a resources sync loaded (SkypeServicesTransaction); empty until then.
        /// </summary>
        public IList<ActiveDirectoryObjectDto> ActiveDirectoryObjects { get; set; } = new List<ActiveDirectoryObjectDto>();

        /// <summary>
        /// The OUs of the loaded objects on each server (by server id); empty until a load.
        /// </summary>
        public Dictionary<int, List<string>> ServersOUSearcherData { get; set; } = new Dictionary<int, List<string>>();

        /// <summary>
        /// The OU path of the organization the next directory reads are for.
        /// </summary>
        public string OrganizationPath { get; private set; }

        public void SetOrganizationPath(string organizationPath)
        {
            OrganizationPath = organizationPath;
        }

        /// <summary>
        /// Every directory object kept, with its server and owner.
        /// </summary>
        public IList<ActiveDirectoryObjectDto> GetAllActiveDirectoryData()
        {
            return LoadActiveDirectoryData(o => true);
        }

        /// <summary>
        /// The organization's directory objects, with their server and owner.
        /// </summary>
        public IList<ActiveDirectoryObjectDto> GetActiveDirectoryDataByOrgId(int organizationId)
        {
            return LoadActiveDirectoryData(o => o.OrganizationId == organizationId);
        }

        public void LogOnlineServerOU(Dictionary<int, List<string>> serversOUs, string timeStamp)
        {
            foreach (var server in serversOUs ?? new Dictionary<int, List<string>>())
            {
                LogHelper.LogInfo(string.Format("{0} server {1} OUs: {2}", timeStamp, server.Key, string.Join("; ", server.Value)));
            }
        }

        /// <summary>
        /// Deletes the kept directory objects of both lists (an object in both is deleted once).
        /// </summary>
        public void DeleteServersOrUsersOUs(List<ActiveDirectoryObjectDto> withoutServer, List<ActiveDirectoryObjectDto> withoutUser)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var objects = scope.Repository<ActiveDirectoryObject>();
                foreach (var dto in withoutServer.Concat(withoutUser).GroupBy(o => o.ActiveDirectoryObjectId).Select(g => g.First()))
                {
                    var entity = objects.GetById(dto.ActiveDirectoryObjectId);
                    if (entity != null)
                    {
                        objects.Delete(entity);
                    }
                    dto.IsDeleted = true;
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// The objects not deleted that match, each with the server of its server role (null when the role or
        /// its server is gone) and its owner (null when no such user is kept); notes their OUs by server.
        /// </summary>
        private IList<ActiveDirectoryObjectDto> LoadActiveDirectoryData(Func<ActiveDirectoryObject, bool> match)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var serverIds = new HashSet<int>(scope.Repository<Servers>().GetAll().Select(s => s.ServerId));
                var roleServers = scope.Repository<ServerRoles>().GetAll().ToDictionary(r => r.ServerRoleId, r => r.ServerId);
                var userIds = new HashSet<int>(scope.Repository<User>().GetAll().Where(u => !u.IsDeleted).Select(u => u.UserId));
                var objects = scope.Repository<ActiveDirectoryObject>().GetAll().Where(o => !o.IsDeleted && match(o))
                    .Select(o =>
                    {
                        var dto = CoreHelper.ConvertObject<ActiveDirectoryObject, ActiveDirectoryObjectDto>(o);
                        dto.ServerId = roleServers.TryGetValue(o.ServerRoleId, out var serverId) && serverIds.Contains(serverId) ? serverId : (int?)null;
                        dto.UserId = userIds.Contains(o.OwnerId) ? o.OwnerId : (int?)null;
                        return dto;
                    }).ToList();
                ServersOUSearcherData = objects.Where(o => o.ServerId != null && !string.IsNullOrEmpty(o.OU)).GroupBy(o => o.ServerId.Value)
                    .ToDictionary(g => g.Key, g => g.Select(o => o.OU).Distinct().ToList());
                return objects;
            }
        }

        #endregion
    }
}
