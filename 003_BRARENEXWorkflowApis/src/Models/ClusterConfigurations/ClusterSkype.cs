using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Skype cluster settings; the provider list is null until assigned.
    /// </summary>
    public class ClusterSkype
    {
        public List<string> SkypeProvidersList { get; set; }

        public int OwnerId { get; set; }
        public bool IsActive { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
