namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The texts and values the panel's settings pages show and send.
    /// </summary>
    public static class UIConstants
    {
        public const string ConfigSaveSuccessMessage = "The settings are saved.";
        public const string BandwidthUsageGraph = "Bandwidth Usage Graph";
        public const string HostPanelPermissionSettingSuccess = "The host panel access is saved.";

        /// <summary>
        /// A host panel access that permits every address.
        /// </summary>
        public const string PermitAll = "PermitAll";
        public const string Any = "Any";

        public const string LdapConnectionSuccess = "The LDAP server was reached with these settings.";
        public const string LdapConnectionFailure = "The LDAP server could not be reached with these settings.";
        public const string AdConnectionSuccess = "The Active Directory was reached with these settings.";
        public const string AdConnectionFailure = "The Active Directory could not be reached with these settings.";
    }
}
