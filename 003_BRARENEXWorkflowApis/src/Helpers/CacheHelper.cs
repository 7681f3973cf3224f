using System.Collections.Generic;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Web.Entities;

namespace BRARENEX.Workflow.Apis.Helpers
{
    public static class CacheHelper
    {
        /// <summary>
        /// The SQL Server instance of the role at that position (from 1; the role's first for 0),
        /// read from the role's settings each time so a changed role is seen at once.
        /// </summary>
        public static InstanceDetail GetCachedServerInstanceDetails(int serverInstanceId, int serverRoleId)
        {
            var settings = new ServersTransaction().GetServerRoleDetails(serverRoleId)?.DatabaseRoleSettings ?? new DatabaseServerRole();
            var instance = (settings.SqlInstances ?? new List<SqlInstance>()).Skip(serverInstanceId > 0 ? serverInstanceId - 1 : 0).FirstOrDefault();
            return new InstanceDetail { CompleteInstanceName = instance?.ServerName };
        }
    }
}
