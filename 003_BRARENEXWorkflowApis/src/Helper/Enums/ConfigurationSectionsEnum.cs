/*
 * Holds the names of the configuration sections the panel's settings are grouped under, as string
 * fields whose values equal their own names.
 */
namespace BRARENEX.Workflow.Apis.Helper.Enums
{
    /// <summary>
    /// The sections the panel's settings are stored under, each named as itself.
    /// </summary>
    public static class ConfigurationSectionsEnum
    {
        /// <summary>
        /// These are plain static fields, not constants, so their values are read at run time and
        /// any code can reassign them; they also cannot serve where C# needs a constant, such as a
        /// case label or an attribute argument.
        /// </summary>
        public static string DisplaySettings = "DisplaySettings";
        public static string DiskUsageSettings = "DiskUsageSettings";
        public static string GeneralSettings = "GeneralSettings";
        public static string BandwidthUsageSettings = "BandwidthUsageSettings";
        public static string ClusterWindowsWeb = "ClusterWindowsWeb";
        public static string ClusterWindowsFtp = "ClusterWindowsFtp";
        public static string ClusterWindowsDns = "ClusterWindowsDns";
        public static string ClusterWindowsMail = "ClusterWindowsMail";
        public static string ClusterWindowsExchange = "ClusterWindowsExchange";
        public static string ClusterWindowsDatabase = "ClusterWindowsDatabase";
        public static string ClusterWindowsSharepoint = "ClusterWindowsSharepoint";
        public static string ClusterWindowsBlackBerry = "ClusterWindowsBlackBerry";
        public static string ClusterWindowsCrm = "ClusterWindowsCrm";
        public static string ClusterWindowsVirtualization = "ClusterWindowsVirtualization";
        public static string ClusterWindowsCommunication = "ClusterWindowsCommunication";
        public static string ClusterLinuxWeb = "ClusterLinuxWeb";
        public static string ClusterLinuxFtp = "ClusterLinuxFtp";
        public static string ClusterLinuxDns = "ClusterLinuxDns";
        public static string ClusterLinuxMail = "ClusterLinuxMail";
        public static string ClusterLinuxDatabase = "ClusterLinuxDatabase";
        public static string ClusterLinuxVirtualization = "ClusterLinuxVirtualization";
        public static string ClusterIaasVirtualization = "ClusterIaasVirtualization";
        public static string ClusterMsOnlineOffice365 = "ClusterMsOnlineOffice365";
        public static string PasswordComplexity = "PasswordComplexity";
        public static string VmWebSetting = "VmWebSetting";
        /// <summary>
        /// The value has the same spelling as the field, so a lookup of this section must use
        /// AddionalServices exactly.
        /// </summary>
        public static string AddionalServices = "AddionalServices";
        public static string HybridSettings = "HybridSettings";
        public static string O365NotificationSettings = "O365NotificationSettings";
    }
}
