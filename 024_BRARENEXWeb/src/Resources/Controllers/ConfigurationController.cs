namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's panel settings (ConfigurationsController, prefix "panel-conf") and
    /// usage reports (ReportController, prefix "reports"). A {placeholder} is filled by the client's
    /// parameter of that name.
    /// </summary>
    public static class ConfigurationController
    {
        public const string GetDiskUsageSettings = "panel-conf/disk-usage-settings";
        public const string GetBandwidthUsageSettings = "panel-conf/bandwidth-usage-settings";
        public const string SaveDiskUsageSettings = "panel-conf/disk-usage-settings";
        public const string SaveBandwidthUsageSettings = "panel-conf/bandwidth-usage-settings";
        public const string DiskSpaceGraph = "reports/disk-usage-report/{flag}";
        public const string DiskUsageUsersList = "reports/disk-usage-users-report";
        public const string BandwidthGraph = "reports/bandwidth-usage-report/{flag}";
        public const string BandwidthUsageUsersList = "reports/bandwidth-usage-users-report";
        public const string GetPasswordComplexity = "panel-conf/password-complexity";
        public const string GetAuthSettingTypes = "panel-conf/auth-setting-types";
        public const string GetActiveAuthSettingType = "panel-conf/auth-setting-types/active";
        public const string GetAuthSettings = "panel-conf/auth-settings";
        public const string SaveAuthSettings = "panel-conf/auth-settings";
        public const string UpdatePasswordComplexity = "panel-conf/password-complexity";
        public const string GetGeneralSettings = "panel-conf/general-settings";
        public const string SaveGeneralSettings = "panel-conf/general-settings";
        public const string GetAddionalServicesSettings = "panel-conf/additional-services";
        public const string SaveAddionalServicesSettings = "panel-conf/additional-services";
        public const string PermitHostPanelAccess = "panel-conf/host-panel-access";
        public const string HostPanelAccess = "panel-conf/host-panel-access";
        public const string DeleteHostPanelAccess = "panel-conf/host-panel-access";
        public const string CheckAuthConnectivity = "panel-conf/verify-auth-settings";
    }
}
