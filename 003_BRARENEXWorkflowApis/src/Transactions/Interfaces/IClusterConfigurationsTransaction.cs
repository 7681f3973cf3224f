using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Cluster configurations are keyed by on-premises flag, platform name and role name.
    /// </summary>
    public interface IClusterConfigurationsTransaction
    {
        /// <summary>
        /// The extra object defaults to null and is optional.
        /// </summary>
        StatusDto AddUpdateClusterConfigurations(int addedBy, bool onPremisses, string platformName, string roleName, string providerList, object obj = null);
        StatusDto DeleteClusterConfigurations(int deletedBy, bool onPremisses, string platformName, string roleName);
        ClusterConfigurationsDto ListCluterConfigurations(ClusterConfigurationSearchDto searchDto);
        ClusterConfigurationsDto ListLimitedCluterConfigurations(ClusterConfigurationSearchDto searchDto);
    }
}
