using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Active Directory cluster settings; the provider list is null until assigned.
    /// </summary>
    public class ClusterActiveDirectory
    {
        public List<string> ActiveDirectoryProvidersList { get; set; }

        public int OwnerId { get; set; }
        public bool IsActive { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
