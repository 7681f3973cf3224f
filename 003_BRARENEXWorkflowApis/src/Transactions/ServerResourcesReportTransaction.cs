/*
 * Builds server reports from the database. It lists servers with a given IP and groups server
 * roles into per-server slot lists. It also finds a role by id and category within a list of
 * licence roles.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using Interfaces;
    using Models.ServerResourcesReport;

    public partial class ServerResourcesReportTransaction : TransactionBase, IServerResourcesReportTransaction
    {
        public ServerResourcesReportDto GetServerResources(int serverId)
        {
            return null;
        }

        public IList<Models.Skype.ServerResourcesDto> GetServerResourcesReportListWithUsageByIp(string ip, DateTime from, DateTime to)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // ToList runs the query while the scope is still open; returning the deferred
                // query would run it after the scope is disposed.
                return scope.Repository<Servers>().Where(s => s.ServerIp == ip)
                    .Select(s => new Models.Skype.ServerResourcesDto { ServerId = s.ServerId, ServerName = s.DisplayName, Ip = s.ServerIp })
                    .ToList();
            }
        }

        /// <summary>
        /// No licence is held here (the licence server can't be reached and grants nothing), so
        /// the licence grants no role slots; each role a server has takes one slot of it.
        /// </summary>
        public ServersResourcesDetailsReportDto GetServersResourcesDetailsReport()
        {
            using (var scope = new UnitOfWorkScope())
            {
                // One entry per server that has roles, with each role a slot of 1. A server 5 with
                // roles 2 and 4 gives one entry holding two slots.
                var servers = scope.Repository<ServerRoles>().GetAll().GroupBy(r => r.ServerId)
                    .Select(g => new ServerSlotsDto { ServerId = g.Key, ServerRoles = g.Select(r => new ServerRoleSlotDto { RoleId = r.RoleId, ServerId = r.ServerId, UsedSlot = 1 }).ToList() })
                    .ToList();
                return new ServersResourcesDetailsReportDto
                {
                    IsSuccess = true,
                    Result = new ServersResourcesDetailsDto { RolesList = new List<LicenseRoleDto>(), VmsList = servers }
                };
            }
        }

        public LicenseRoleDto GetRoleInLicense(IList<LicenseRoleDto> roles, int serverRoleId, string category)
        {
            // Null roles count as an empty list, so the result is null. A match needs the same
            // RoleId and a Category equal when case is ignored; two null categories count as
            // equal.
            return (roles ?? new List<LicenseRoleDto>()).FirstOrDefault(r => r.RoleId == serverRoleId && string.Equals(r.Category, category, StringComparison.OrdinalIgnoreCase));
        }
    }
}
