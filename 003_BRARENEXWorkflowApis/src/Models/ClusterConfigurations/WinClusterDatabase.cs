/*
 * Holds Windows database cluster settings as a provider name list plus active, owner and
 * role-configured values.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class WinClusterDatabase
    {
        public List<string> DatabaseProvidersList { get; set; }

        public bool IsActive { get; set; }
        public int OwnerId { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
