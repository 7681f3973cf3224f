using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Helpers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ServersTransaction
    {
        #region Users' servers

        /// <summary>
        /// The servers that hold a machine of any of the users given (the user and its child users).
        /// </summary>
        public IEnumerable<int> GetSharedSeversByUserId(int userId, List<int> userIds)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Query<int>("SELECT DISTINCT serverid FROM virtualmachine WHERE ownerid = ANY(@userIds)", new { userIds = userIds.ToArray() }).ToList();
            }
        }

        /// <summary>
        /// Reloads the DNS zones whose web or mail server is at the address; the first failure is given out.
        /// </summary>
        public void UpdateDNSRecord(string ipAddress, out Exception exception)
        {
            exception = null;
            List<string> zones;
            using (var scope = new UnitOfWorkScope())
            {
                zones = scope.Query<string>("SELECT DISTINCT dnszonename FROM dnszone WHERE webserverip = @ipAddress OR mailserverip = @ipAddress", new { ipAddress }).ToList();
            }
            foreach (var zone in zones)
            {
                var reload = DnsServerManager.RestartDnsZone(zone);
                if (!reload.Item1 && exception == null)
                {
                    exception = new InvalidOperationException(zone + ": " + reload.Item3);
                }
            }
        }

        #endregion
    }
}
