using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// SharePoint cluster settings; the provider list is null until assigned.
    /// </summary>
    public class ClusterSharePoint
    {
        public List<string> SharePointProvidersList { get; set; }

        public int OwnerId { get; set; }
        public bool IsActive { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
