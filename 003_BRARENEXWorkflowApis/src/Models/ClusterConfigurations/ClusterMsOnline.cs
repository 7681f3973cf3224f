using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Microsoft Online cluster settings; the provider list is null until assigned.
    /// </summary>
    public class ClusterMsOnline
    {
        public List<string> MsOnlineProvidersList { get; set; }

        public int OwnerId { get; set; }
        public bool IsActive { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
