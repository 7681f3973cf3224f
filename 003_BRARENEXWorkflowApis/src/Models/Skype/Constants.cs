namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// The constants of the Skype user transaction: its endpoint types and user types, the paths of the
    /// provisioning API it calls (relative to the setting ProvisioningApiUrl) and the messages of its results.
    /// </summary>
    public static class Constants
    {
        #region Provisioning API

        /// <summary>
        /// The tenant module of the provisioning API (the path under its base address).
        /// </summary>
        public const string ProvisioningAPITenantModule = "tenant";

        public const string ProvisioningAPIUsersUrl = "Users";
        public const string UserPasswordChangeUri = "Users/Password";
        public const string OnlinePasswordChangeUri = "Users/OnlinePassword";
        public const string AzurePasswordChangeUri = "Users/AzurePassword";
        public const string UserForwardingSettiingsUri = "Users/ForwardingSettings";
        public const string GetUserForwardingSettingsUri = "Users/ForwardingSettings?poolName={0}";
        public const string UserTelephonySettiingsUri = "Users/TelephonySettings";
        public const string UserCompanyPolicySettingsUri = "Users/CompanyPolicy";
        public const string UserIpPhonePolicySettingUri = "Users/IpPhonePolicy";
        public const string UserProfilePropertiesUri = "Users/ProfileProperties";
        public const string UserExchangeEnableUri = "Users/ExchangeEnable";
        public const string UserMcxServicePolicyUri = "Users/McxServicePolicy";
        public const string UserPerDirSearchSettingUri = "Users/PerDirectorySearch";

        /// <summary>
        /// The text the provisioning API puts for a value it has none of.
        /// </summary>
        public const string NullConstant = "NULL";

        #endregion

        #region Messages

        public const string UserDeleteMessage = "Deleted ";
        public const string UsersFromApplicationMessage = " user(s) from the application";
        public const string UserDeletionOpFailed = "User deletion failed";
        public const string UpdateUserProperties = "User properties updated";
        public const string UpdateStatusMessage = "User status updated";
        public const string ChangePasswordMessage = "Password changed";
        public const string ChangePasswordMessageFailed = "Password change failed";
        public const string UpdateForwardingSettingsMessage = "Forwarding settings updated";
        public const string UpdateForwardingSettingsFailMessage = "Forwarding settings can't be changed for a peer-to-peer user";

        #endregion

        #region Types

        /// <summary>
        /// A user's endpoint type, kept as the text of its <see cref="EndPointId"/>.
        /// </summary>
        public static class EndPointType
        {
            public const string P2P = "1";
            public const string OnPremise = "2";
            public const string CloudServ = "3";
            public const string Server13 = "4";
        }

        /// <summary>
        /// The endpoint types by number, as a user's endpoint type reads converted.
        /// </summary>
        public static class EndPointId
        {
            public const int P2P = 1;
            public const int CloudServxp1 = 2;
            public const int CloudServxp2 = 3;
            public const int AzureCloudServ = 4;
        }

        /// <summary>
        /// A Skype user's account type (SkypeUser.UserAccountType).
        /// </summary>
        public static class SkypeUserType
        {
            public const int Online = 1;
            public const int OnPremises = 2;
        }

        public static class OnlineLicense
        {
            public const int SkypeUserTypeOnline = SkypeUserType.Online;
        }

        public enum LicenseStatus
        {
            Active = 1,
            Expired = 2
        }

        public enum PolicyType
        {
            CsPolicy = 1,
            ExCPolicy = 2
        }

        public static class LogConstants
        {
            public const string OnlineMinutesMailForUsers = "OnlineMinutesMailForUsers";
        }

        #endregion
    }
}
