using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The server roles' endpoints (ServerRepo) and the role types they provide (ServiceRepo), read from
    /// the serverroles and roles tables (in the open unit of work, or in one of their own).
    /// </summary>
    public class ServerEndpointRepository
    {
        public IEnumerable<ServerEndpoint> GetById(int serverEndpointId)
        {
            return FindBy(e => e.ApiEndpointId == serverEndpointId);
        }

        public IEnumerable<ServerEndpoint> FindBy(Func<ServerEndpoint, bool> predicate)
        {
            using (new UnitOfWorkScope())
            {
                return DatabaseContext.Repository<ServerRoles>().GetAll()
                    .Select(r => new ServerEndpoint
                    {
                        ApiEndpointId = r.ServerRoleId,
                        ApiServerRoleId = r.ServerRoleId,
                        ServerFarmId = r.ServerId,
                        ServiceId = r.RoleId,
                        AccountUri = r.ProvisioningUserName ?? string.Empty
                    })
                    .Where(predicate)
                    .ToList();
            }
        }

        /// <summary>
        /// The role type of the id given, or null.
        /// </summary>
        public ServerService GetByCode(int serviceId)
        {
            using (new UnitOfWorkScope())
            {
                var role = DatabaseContext.Repository<Roles>().GetById(serviceId);
                return role == null ? null : new ServerService { ApiServiceId = role.RoleId, Name = role.SystemName };
            }
        }
    }
}
