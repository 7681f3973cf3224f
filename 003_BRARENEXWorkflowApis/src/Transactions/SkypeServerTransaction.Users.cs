using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The server Skype users are enabled on (servers), its SIP domain and its count of users (skypeserverusers).
    /// </summary>
    public partial class SkypeServerTransaction
    {
        public SkypeServerDto GetSkypeServerById(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                if (server == null)
                {
                    return null;
                }
                var domain = scope.Repository<SkypeSipDomains>().GetAll().FirstOrDefault(d => d.ServerId == serverId);
                return new SkypeServerDto
                {
                    Id = server.ServerId,
                    ServerName = server.Name,
                    Ip = server.ServerIp,
                    WebSite = string.IsNullOrEmpty(server.Name) ? server.ServerIp : server.Name,
                    SipDomain = domain == null ? null : ObjSkypeSipDomainService.GetSipDomain(domain.SIPDomainId),
                    TotalUsers = scope.Repository<SkypeServerUsers>().GetById(serverId)?.TotalUsers ?? 0
                };
            }
        }

        public void IncrementTotalUsers(int serverId)
        {
            CountUsers(serverId, 1);
        }

        public void DecrementTotalUsers(int serverId)
        {
            CountUsers(serverId, -1);
        }

        private static void CountUsers(int serverId, int change)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<SkypeServerUsers>();
                var counts = repository.GetById(serverId) ?? repository.Insert(new SkypeServerUsers { ServerId = serverId });
                counts.TotalUsers = Math.Max(counts.TotalUsers + change, 0);
                repository.Update(counts);
                scope.SaveChanges();
            }
        }
    }
}
