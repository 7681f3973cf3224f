namespace BRARENEX.Workflow.Apis.Helper.Enums
{
    /// <summary>
    /// Every field here starts as null, so any reader gets null until something assigns it. Nothing
    /// in this class gives a field a value.
    /// </summary>
    public static class ConfigurationSectionsEnum
    {
        /// <summary>
        /// Fields are mutable and shared across all requests, so a reassignment anywhere changes
        /// the section name for every caller.
        /// </summary>
        public static string DisplaySettings;
        public static string DiskUsageSettings;
        public static string GeneralSettings;
        public static string BandwidthUsageSettings;
        public static string ClusterWindowsWeb;
        public static string ClusterWindowsFtp;
        public static string ClusterWindowsDns;
        public static string ClusterWindowsMail;
        public static string ClusterWindowsExchange;
        public static string ClusterWindowsDatabase;
        public static string ClusterWindowsSharepoint;
        public static string ClusterWindowsBlackBerry;
        public static string ClusterWindowsCrm;
        public static string ClusterWindowsVirtualization;
        public static string ClusterWindowsCommunication;
        public static string ClusterLinuxWeb;
        public static string ClusterLinuxFtp;
        public static string ClusterLinuxDns;
        public static string ClusterLinuxMail;
        public static string ClusterLinuxDatabase;
        public static string ClusterLinuxVirtualization;
        public static string ClusterIaasVirtualization;
        public static string ClusterMsOnlineOffice365;
        public static string PasswordComplexity;
        public static string VmWebSetting;
        public static string AddionalServices;
        public static string HybridSettings;
        public static string O365NotificationSettings;
    }
}
