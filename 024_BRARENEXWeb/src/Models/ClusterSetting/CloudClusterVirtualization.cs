/*
 * Carries a cluster's virtualization settings, made up of provider names, several flags and an
 * owner id, with no behaviour.
 */
namespace BRARENEX.Web.Models.ClusterSetting
{
    using System.Collections.Generic;

    
    public class CloudClusterVirtualization
    {
        
        
        /// <summary>
        /// Null until set, because no empty list is created here.
        /// </summary>
        public List<string> VirtualizationProvidersList { get; set; }
        
        
        public bool IsActive { get; set; }
        
        
        public bool IsDvd { get; set; }
        
        
        public bool IsInternalNetwork { get; set; }
        
        
        public int OwnerId { get; set; }
        
        
        public bool ServerRoleConfigured { get; set; }
    }
}
