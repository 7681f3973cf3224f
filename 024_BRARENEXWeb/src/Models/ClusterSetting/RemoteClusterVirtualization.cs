/*
 * Holds the same members as LinClusterVirtualization, in a different order, as plain properties
 * with no logic.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ClusterSetting
{
    public class RemoteClusterVirtualization
    {
        /// <summary>
        /// This has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> VirtualizationProvidersList { get; set; }
        public bool IsActive { get; set; }
        public bool IsDvd { get; set; }
        public int OwnerId { get; set; }
        public bool IsInternalNetwork { get; set; }
        public bool ServerRoleConfigured { get; set; }
        public bool RepositoryManagement { get; set; }
    }
}
