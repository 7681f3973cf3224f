using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Exchange cluster settings; the provider list is null until assigned.
    /// </summary>
    public class ClusterExchange
    {
        public List<string> ExchangeProvidersList { get; set; }

        public int OwnerId { get; set; }
        public bool IsActive { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
