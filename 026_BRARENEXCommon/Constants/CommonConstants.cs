namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names and codes shared by the panel and the back end.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// The Result of an Office 365 call that succeeded.
        /// </summary>
        public const string SuccessResult = "Success";
        /// <summary>
        /// The Result of an Office 365 subscription call that found nothing to act on.
        /// </summary>
        public const string SomethingWentWrongErrMsg = "Something went wrong.";
        /// <summary>
        /// The Result of an Office 365 subscription suspended by the system, or by the customer.
        /// </summary>
        public const string SubSystemSuspend = "The subscription was suspended by the system.";
        public const string SubCustomerSuspend = "The subscription was suspended.";
        /// Marks a resource that is on all the managed data centers.
        public const string _ALLINONE = "ALLINONE";

        /// <summary>
        /// Session key of the token the back end issued to the signed-in user.
        /// </summary>
        public const string UserTokenPropertyName = "UserToken";

        /// <summary>
        /// Session key of the signed-in user's login name.
        /// </summary>
        public const string UserNamePropertyName = "UserName";

        /// <summary>
        /// Session key of the code of the signed-in user's billing currency.
        /// </summary>
        public const string BillingCurrencyCodePropertyName = "BillingCurrencyCode";

        /// <summary>
        /// Session key of the name of the signed-in user's billing currency.
        /// </summary>
        public const string BillingCurrencyNamePropertyName = "BillingCurrencyName";

        /// <summary>
        /// Session key of the symbol of the signed-in user's billing currency.
        /// </summary>
        public const string BillingCurrencySymbolPropertyName = "BillingCurrencySymbol";

        /// <summary>
        /// Session key of the signed-in user's billing scale.
        /// </summary>
        public const string BillingScalePropertyName = "BillingScale";

        /// <summary>
        /// Session key of the signed-in user's billing status.
        /// </summary>
        public const string BillingStatusPropertyName = "BillingStatus";

        /// <summary>
        /// Session key of the id of the child user signed in on an owner's account.
        /// </summary>
        public const string ConditionLoginedUserIdPropertyName = "ConditionLoginedUserId";

        /// <summary>
        /// Session key of the date format the signed-in user chose.
        /// </summary>
        public const string DateFormatPropertyName = "DateFormat";

        /// <summary>
        /// Session key of the flag whether global plans are enabled.
        /// </summary>
        public const string GlobalPlansEnabledPropertyName = "GlobalPlansEnabled";

        /// <summary>
        /// Session key of the flag whether the user signed in as subadmin.
        /// </summary>
        public const string IsSubadminPropertyName = "IsSubadmin";

        /// <summary>
        /// Session key of the key value pair file of the selects.
        /// </summary>
        public const string KeyValuePairFilePropertyName = "KeyValuePairFile";

        /// <summary>
        /// Session key of the language file the signed-in user chose.
        /// </summary>
        public const string LanguagePropertyName = "Language";

        /// <summary>
        /// Session key of the right-to-left flag of the signed-in user's language.
        /// </summary>
        public const string LanguageRltPropertyName = "LanguageRlt";

        /// <summary>
        /// Session key of the login token used at the last sign-in.
        /// </summary>
        public const string LastLoginKeyPropertyName = "LastLoginKey";

        /// <summary>
        /// Session key of the login name used at the last sign-in.
        /// </summary>
        public const string LastLoginNamePropertyName = "LastLoginName";

        /// <summary>
        /// Session key of the signed-in user's id.
        /// </summary>
        public const string LoginedUserIdPropertyName = "LoginedUserId";

        /// <summary>
        /// Session key of the code of the owner's billing currency.
        /// </summary>
        public const string OwnerBillingCurrencyCodePropertyName = "OwnerBillingCurrencyCode";

        /// <summary>
        /// Session key of the symbol of the owner's billing currency.
        /// </summary>
        public const string OwnerBillingCurrencySymbolPropertyName = "OwnerBillingCurrencySymbol";

        /// <summary>
        /// Session key of the flag whether billing is enabled for the owner.
        /// </summary>
        public const string OwnerBillingEnabledPropertyName = "OwnerBillingEnabled";

        /// <summary>
        /// Session key of the owner's billing scale.
        /// </summary>
        public const string OwnerBillingScalePropertyName = "OwnerBillingScale";

        /// <summary>
        /// Session key of the minimum length of a new password.
        /// </summary>
        public const string PasswordLengthPropertyName = "PasswordLength";

        /// <summary>
        /// Session key of the flag whether plans and modules are checked in this browser session.
        /// </summary>
        public const string PerformPmChecksPropertyName = "PerformPmChecks";

        /// <summary>
        /// Session key of the number of grid records per page.
        /// </summary>
        public const string RecordsPerPagePropertyName = "RecordsPerPage";

        /// <summary>
        /// Session key of the theme properties of the signed-in user.
        /// </summary>
        public const string ThemePropertyName = "Theme";

        /// <summary>
        /// Session key of the flag whether billing is enabled for the signed-in user.
        /// </summary>
        public const string UserBillingEnabledPropertyName = "UserBillingEnabled";

        /// <summary>
        /// Session key of the system name of the signed-in user's role.
        /// </summary>
        public const string UserRoleEnumPropertyName = "UserRoleEnum";

        /// <summary>
        /// Session key of the id of the signed-in user's role.
        /// </summary>
        public const string UserRoleIdPropertyName = "UserRoleId";

        /// <summary>
        /// Session key of the name of the signed-in user's role.
        /// </summary>
        public const string UserRolePropertyName = "UserRole";

        #region Operations

        public const string NatIpAddressNotFound = "The NAT address mapping was not found.";
        public const string NatIpAddressNotFoundCode = "NatIpAddressNotFound";
        public const string UnauthorisedApiUser = "The user may not change this server's settings.";
        public const string UnauthorisedApiUserCode = "UnauthorisedApiUser";
        public const string Success = "Success";
        public const string Failure = "Failure";
        public const string LogRotationNotFound = "The log rotation settings were not found.";
        public const string LogRotationNotFoundCode = "LogRotationNotFound";
        public const string RotateLogSuccessfull = "The websites' logs were rotated.";

        /// <summary>
        /// The folder of a web server's websites' log files ({0} the server's address, {1} its user).
        /// </summary>
        public const string GetWebSiteLogFiles = "/home/{1}/logs";

        /// <summary>
        /// The platform name of Linux servers, the folder of the panel's address files under a
        /// server's sites root, and the folder the panel's commands run in on a server.
        /// </summary>
        public const string Linux = "linux";
        public const string IpAddressManager = "IpAddressManager";
        public const string HcRoot = "/";

        #endregion

        public const string DomainTLDNotFound = "The TLD was not found.";
        public const string DomainTLDNotFoundCode = "DomainTLDNotFound";
        public const string DomainTLDDeleted = "The TLD {0} was deleted.";
        public const string DomainTLDDeletedCode = "DomainTLDDeleted";
        public const string DomainRegistrantNotFound = "The registrar was not found.";
        public const string DomainRegistrantNotFoundCode = "DomainRegistrantNotFound";

        /// <summary>
        /// The codes a server role's save or connectivity check answers with.
        /// </summary>
        public const string SuccessCode = "Success";
        public const string ErrorServerUnavailableCode = "ServerUnavailable";
        public const string AuthenticationFailedCode = "AuthenticationFailed";
        public const string TimeOutCode = "TimeOut";
        public const string NotOnServer = "NotOnServer";
        public const string DeviceAlreadyExists = "DeviceAlreadyExists";
        /// <summary>
        /// A role script's answer that asks for a domain user name.
        /// </summary>
        public const string DomainUserName = "DomainUserName";

        /// <summary>
        /// The codes a role script on a Windows server answers with.
        /// </summary>
        public static class WindowsErrorCodes
        {
            public const string RestartNeeded = "RestartNeeded";
            public const string SecureChannelFailureCode = "SecureChannelFailure";
            public const string ServerUnAvilableCode = "ServerUnavailable";
            public const string UserAlreadyExistCode = "UserAlreadyExist";
        }
    }
}
