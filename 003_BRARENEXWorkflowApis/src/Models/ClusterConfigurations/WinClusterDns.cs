/*
 * Holds Windows DNS cluster settings as a provider name list plus active, owner and
 * role-configured values.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class WinClusterDns
    {
        public List<string> DnsProvidersList { get; set; }
        public bool IsActive { get; set; }
        public int OwnerId { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
