namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's cluster configurations (ClusterConfigurationsController, prefix
    /// "cluster-configurations"): one route for each cluster kind, and the list.
    /// </summary>
    public static class ClusterSettingsController
    {
        public const string AddUpdateWindowsDnsClusterConfigurations = "cluster-configurations/windows/dns";
        public const string AddUpdateWindowsWebClusterConfigurations = "cluster-configurations/windows/web";
        public const string AddUpdateWindowsMailClusterConfigurations = "cluster-configurations/windows/mail";
        public const string AddUpdateWindowsDatabaseClusterConfigurations = "cluster-configurations/windows/database";
        public const string AddUpdateWindowsVirtualizationClusterConfigurations = "cluster-configurations/windows/virtualization";
        public const string AddUpdateSharePointClusterConfigurations = "cluster-configurations/windows/sharepoint";
        public const string AddUpdateLinuxDnsClusterConfigurations = "cluster-configurations/linux/dns";
        public const string AddUpdateLinuxWebClusterConfigurations = "cluster-configurations/linux/web";
        public const string AddUpdateLinuxMailClusterConfigurations = "cluster-configurations/linux/mail";
        public const string AddUpdateLinuxDatabaseClusterConfigurations = "cluster-configurations/linux/database";
        public const string AddUpdateLinuxVirtualizationClusterConfigurations = "cluster-configurations/linux/virtualization";
        public const string AddUpdateRemoteVirtualizationClusterConfigurations = "cluster-configurations/remote/virtualization";
        public const string AddUpdateExchangeClusterConfigurations = "cluster-configurations/exchange";
        public const string AddUpdateSkypeClusterConfigurations = "cluster-configurations/skypeforbusiness";
        public const string AddUpdateActiveDirectoryClusterConfigurations = "cluster-configurations/activedirectory";
        public const string AddUpdateAmazonClusterConfigurations = "cluster-configurations/amazon";
        public const string AddUpdateCloudVirtualizationClusterConfigurations = "cluster-configurations/iaas";
        public const string AddUpdateMsOnlineClusterConfigurations = "cluster-configurations/msonline";
        public const string GetClusterConfigurations = "cluster-configurations";
    }
}
