namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// The domain registration's texts: the names of the registrar settings it reads (a registrar
    /// account's variables, kept per user in its configuration) and its messages.
    /// </summary>
    public static class GeneralResource
    {
        #region Registrar account settings (a user's own, and the host's)

        public const string HC_WorkspaceEnomCredentialSelectedDString = "CredentialSelected";
        public const string HC_WorkspaceEnomUserIdString = "AccountLoginId";
        public const string HC_WorkspaceEnomPasswordString = "AccountPassword";
        public const string HC_WorkspaceEnomUseSSLString = "UseSSL";
        public const string HC_SystemEnomCredentialSelectedDString = HC_WorkspaceEnomCredentialSelectedDString;
        public const string HC_SystemEnomUserIdString = HC_WorkspaceEnomUserIdString;
        public const string HC_SystemEnomPasswordString = HC_WorkspaceEnomPasswordString;
        public const string HC_SystemEnomUseSSLString = HC_WorkspaceEnomUseSSLString;

        #endregion

        #region Registrant settings

        public const string HC_WorkspaceEnomRegistrantUserIdString = "RegistrantUserId";
        public const string HC_WorkspaceEnomRegistrantUserPasswordString = "RegistrantUserPassword";
        public const string HC_WorkspaceEnomRegistrantOrganizationString = "RegistrantOrganization";
        public const string HC_WorkspaceEnomRegistrantFirstNameString = "RegistrantFirstName";
        public const string HC_WorkspaceEnomRegistrantMiddleNameString = "RegistrantMiddleName";
        public const string HC_WorkspaceEnomRegistrantLastNameString = "RegistrantLastName";
        public const string HC_WorkspaceEnomRegistrantAddress1String = "RegistrantAddress1";
        public const string HC_WorkspaceEnomRegistrantAddress2String = "RegistrantAddress2";
        public const string HC_WorkspaceEnomRegistrantCityString = "RegistrantCity";
        public const string HC_WorkspaceEnomRegistrantStateString = "RegistrantState";
        public const string HC_WorkspaceEnomRegistrantCountryString = "RegistrantCountry";
        public const string HC_WorkspaceEnomRegistrantZipCodeString = "RegistrantZipCode";
        public const string HC_WorkspaceEnomRegistrantEmailAddressString = "RegistrantEmailAddress";
        public const string HC_WorkspaceEnomRegistrantPhoneString = "RegistrantPhone";
        public const string HC_WorkspaceEnomRegistrantFaxString = "RegistrantFax";

        /// <summary>
        /// The registrant login the reseller's domains are held under at the registrar.
        /// </summary>
        public const string HC_ResellerRegistrantUserId = "Reseller";

        #endregion

        #region The registrar's contact sections (each named as the contact it holds)

        public const string HC_EnomResponseRegistrantString = "Registrant";
        public const string HC_EnomResponseTechString = "Technical";
        public const string HC_EnomResponseAdminString = "Administration";
        public const string HC_EnomResponseAuxBillingString = "AuxBilling";

        #endregion

        #region Messages

        public const string HC_GetDomainStatusFailed = "The registrar did not register the domain.";
        public const string HC_GetDomainLockStatusFailed = "The domain's lock could not be read.";
        public const string HC_SetDomainLockStatusErrorMsg = "The domain's lock could not be changed.";
        public const string HC_DomainRenewFailedStatus = "The domain could not be renewed.";
        public const string HC_OrderStatusFailed = "The order's status could not be read.";
        public const string HC_PurchaseServiceFailed = "The service could not be bought.";
        public const string HC_EnomPrivacyEnabled = "The domain's privacy is on.";
        public const string HC_EnomPrivacyEnabledStatusFailed = "The domain's privacy could not be turned on.";
        public const string HC_ChangePasswordFailedStatus = "The domain's password could not be changed.";
        public const string HC_ChangeNameServerFailedStatus = "The domain's name servers could not be changed.";
        public const string HC_GetWPPSInfoFailed = "The domain's privacy details could not be read.";
        public const string HC_TransferDomainFailed = "The domain's transfer could not be ordered.";
        public const string HC_GetWhoIsSuccessful = "The domain's contacts were read.";
        public const string HC_GetWhoIsFailed = "The domain's contacts could not be read.";
        public const string HC_GetDomainDetailsFailedStatus = "The account's domains could not be read.";
        public const string HC_GetEmailEppKeyToRegistrantStatus = "The domain's EPP code could not be sent to its registrant.";
        public const string HC_GetChangeContactStatus = "The domain's contacts could not be changed.";
        public const string HC_ExtendDurationStatus = "The domain's registration could not be extended.";

        #endregion
    }
}
