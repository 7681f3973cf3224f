/*
 * Holds virtualization settings as plain properties: provider names, an owner id and five on/off
 * flags, with no behaviour.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ClusterSetting
{
    public class LinClusterVirtualization
    {
        /// <summary>
        /// This has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> VirtualizationProvidersList { get; set; }
        public bool IsActive { get; set; }
        public bool IsDvd { get; set; }
        public bool IsInternalNetwork { get; set; }
        public int OwnerId { get; set; }
        public bool ServerRoleConfigured { get; set; }
        public bool RepositoryManagement { get; set; }
    }
}
