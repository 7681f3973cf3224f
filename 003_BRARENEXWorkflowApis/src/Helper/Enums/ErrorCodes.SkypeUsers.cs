using System;

namespace BRARENEX.Workflow.Apis.Helper.Enums
{
    /// <summary>
    /// The codes the Skype user transaction refuses with (the message of its exceptions).
    /// </summary>
    public static partial class ErrorCodes
    {
        public const String EnterAnyValue = "ENTER_ANY_VALUE";
        public const String GetForwardingSettingsFailMessage = "GET_FORWARDING_SETTINGS_FAIL_MESSAGE";
        public const String InputDataInvalid = "INPUT_DATA_INVALID";
        public const String LicenseNoActivePlanFound = "LICENSE_NO_ACTIVE_PLAN_FOUND";
        public const String LicenseOrganizationDetailsInvalid = "LICENSE_ORGANIZATION_DETAILS_INVALID";
        public const String LicenseUserPlanCountExceeded = "LICENSE_USER_PLAN_COUNT_EXCEEDED";
        public const String NoData = "NO_DATA";
        public const String NotImplemented = "NOT_IMPLEMENTED";
        public const String ServerRoleDetailsNotFound = "SERVER_ROLE_DETAILS_NOT_FOUND";
        public const String SfBLicensExceeds = "SF_B_LICENS_EXCEEDS";
        public const String SkypeUserEndpointsIdMissing = "SKYPE_USER_ENDPOINTS_ID_MISSING";
        public const String SkypeUserIdMissing = "SKYPE_USER_ID_MISSING";
        public const String SkypeUserNoUsersWithGivenIds = "SKYPE_USER_NO_USERS_WITH_GIVEN_IDS";
        public const String SkypeUserNotFound = "SKYPE_USER_NOT_FOUND";
        public const String SkypeUserOrganizationDetailsMissing = "SKYPE_USER_ORGANIZATION_DETAILS_MISSING";
        public const String SkypeUserPoolNameMissing = "SKYPE_USER_POOL_NAME_MISSING";
        public const String SkypeUserProvisioningError = "SKYPE_USER_PROVISIONING_ERROR";
        public const String SkypeUserServerDetailsMissing = "SKYPE_USER_SERVER_DETAILS_MISSING";
        public const String SkypeUserServerIdRequired = "SKYPE_USER_SERVER_ID_REQUIRED";
        public const String SkypeUserSipDomainInvalid = "SKYPE_USER_SIP_DOMAIN_INVALID";
        public const String UpdateTelephonySettingsFailed = "UPDATE_TELEPHONY_SETTINGS_FAILED";
        public const String UpdateUserPolicyInvalidUserType = "UPDATE_USER_POLICY_INVALID_USER_TYPE";
        public const String skypeUserPasswordChangeError = "SKYPE_USER_PASSWORD_CHANGE_ERROR";
            public const String AddBulkSkypeUsersOrgLicenceDtlEmptyException = "ADD_BULK_SKYPE_USERS_ORG_LICENCE_DTL_EMPTY_EXCEPTION";
        public const String AddBulkSkypeUsersGetProvEndpointsNullException = "ADD_BULK_SKYPE_USERS_GET_PROV_ENDPOINTS_NULL_EXCEPTION";
        public const String AddBulkSkypeUsersGetProvEndpointsZeroException = "ADD_BULK_SKYPE_USERS_GET_PROV_ENDPOINTS_ZERO_EXCEPTION";
        public const String SkypeUserPolicyTogetherWithLicenseChangeResponseError = "SKYPE_USER_POLICY_TOGETHER_WITH_LICENSE_CHANGE_RESPONSE_ERROR";
        public const String SkypeUserPolicyTogetherWithLicenseChangeExExternalExNull = "SKYPE_USER_POLICY_TOGETHER_WITH_LICENSE_CHANGE_EX_EXTERNAL_EX_NULL";
        public const String SkypeUserPolicyExContextIsMissing = "SKYPE_USER_POLICY_EX_CONTEXT_IS_MISSING";
        public const String SkypeUserPolicyTogetherWithLicenseChangeUi = "SKYPE_USER_POLICY_TOGETHER_WITH_LICENSE_CHANGE_UI";
        public const String SkypeUserPolicyUiSubscriberContextIsMissing = "SKYPE_USER_POLICY_UI_SUBSCRIBER_CONTEXT_IS_MISSING";
    }
}
