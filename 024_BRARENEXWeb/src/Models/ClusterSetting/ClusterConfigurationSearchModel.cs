/*
 * Holds cluster search filters by role name, platform name and on-premises flag; nothing here
 * applies them.
 */
namespace BRARENEX.Web.Models.ClusterSetting
{
    
    public class ClusterConfigurationSearchModel
    {
        
        
        public string RoleName { get; set; }
        
        
        public string PlatformName { get; set; }
        
        
        public bool OnPremises { get; set; }
    }
}
