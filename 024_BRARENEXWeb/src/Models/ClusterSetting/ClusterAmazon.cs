/*
 * Carries Amazon provider names, an owner id and two flags for cluster settings, with no logic.
 */
namespace BRARENEX.Web.Models.ClusterSetting
{
    using System.Collections.Generic;

    
    public class ClusterAmazon
    {
        
        
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<string> AmazonProvidersList { get; set; }
        
        
        public int OwnerId { get; set; }
        
        
        public bool IsActive { get; set; }
        
        
        public bool ServerRoleConfigured { get; set; }
    }
}
