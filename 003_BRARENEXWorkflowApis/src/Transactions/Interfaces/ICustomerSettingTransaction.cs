using BRARENEX.Web.Models.CustomerSettings;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for saving and reading dedicated server and load balancer settings; dedicated
    /// settings can be saved keyed by server or by user.
    /// </summary>
    public interface ICustomerSettingTransaction
    {
        DedicatedServerSettingDto SaveDedicatedServerSettingByServer(DedicatedServerSettingsDto dedicatedServerSetting);
        DedicatedServerSettingDto SaveDedicatedServerSettingByUser(DedicatedServerSettingsDto dedicatedServerSetting);
        DedicatedServerSettingsDto GetAllDedicatedServerSettings(DedicatedServerSettingsDto dedicatedServerSettings);

        LoadBalancerSettingDto SaveLoadBalancerSetting(LoadBalancerSettingDto loadBalancerSetting);
        /// <summary>
        /// Load balancer settings are looked up by user id alone.
        /// </summary>
        LoadBalancerSettingDto GetLoadBalancerSettings(int userId);

        /// <summary>
        /// The setting of this friendly name kept for the profile; null when there is none.
        /// </summary>
        CustomerSettingDto GetByEntityAndProfileId(string friendlyName, int profileId);

        /// <summary>
        /// The value of the setting of this friendly name kept for the profile (hasAvailableSpace
        /// false when it holds none).
        /// </summary>
        CustomerSettingValueDto GetSettingValue(string friendlyName, int profileId);

    }
}
