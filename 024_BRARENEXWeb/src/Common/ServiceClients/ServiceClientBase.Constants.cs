namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Globalization;

    #endregion

    public partial class ServiceClientBase
    {
        /// <summary>
        /// Routes of the back end (relative to <see cref="APIUrl"/>) and the names of the query
        /// values its actions read, for the clients that build their addresses by hand. A route
        /// holding {0}, {1} takes its ids through String.Format.
        /// </summary>
        protected static class Constants
        {
            #region Query values

            public const string APIOperation = "operation";
            public const string APIOperationUserNameAvailability = "userName";
            public const string ReqParamUrl = "url";
            public const string ReqParamUserId = "userId";

            /// <summary>
            /// "?name=value", the value URL-escaped.
            /// </summary>
            public static string AddQueryParameters(string name, object value)
            {
                return "?" + name + "=" + Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty);
            }

            #endregion

            #region Users (panel-users)

            public const string APISuffixUsers = "panel-users";
            public const string APISuffixUser = "panel-users/user-names/{0}";
            public const string APISuffixUserId = "panel-users";
            public const string APISuffixUserCustomers = "panel-users?CustomersOnly=true";
            public const string APISuffixUserStaff = "panel-users?StaffMembersOnly=true";
            public const string APISuffixUserPassword = "panel-users/passwords/{0}/request";
            public const string APISuffixAccountConfirmation = "panel-users/passwords/{0}/confirm";
            public const string APISuffixUserNewPassword = "panel-users/passwords/{0}";
            public const string APISuffixResumeBillingCycle = "panel-users/{0}/resumebillingcycle";
            public const string APISuffixUserProfile = "panel-users/{0}/general-profile";
            public const string APISuffixMicrosoftProfile = "panel-users/{0}/microsoft-profile";
            public const string APISuffixBillingProfiles = "panel-users/billing-profiles";
            public const string APISuffixUserStats = "panel-users/summary";
            public const string APISuffixUserRoles = "user-roles";

            #endregion

            #region System entities (system-entities)

            public const string APISuffixSettingCountries = "system-entities/countries";
            public const string APISuffixSettingStates = "system-entities/states/{0}";
            public const string APISuffixSettingLanguages = "system-entities/languages";
            public const string APISuffixSettingCreditCardTypes = "system-entities/credit-card-types";
            public const string APISuffixSettingCreditCardInfoQParams = "system-entities/credit-card-types/{0}";
            public const string APISuffixUserCryptoTypes = "system-entities/user-credit-card-types";
            public const string APISuffixSettingProgressBar = "system-entities/progress";
            public const string APISuffixGetVmStatusTypes = "system-entities/vm-status-types";
            public const string APISuffixGetResourceQuotaTypes = "system-entities/resource-quota-types";
            public const string APISuffixGetResourceProvisioningTypes = "system-entities/resource-provisioning-types";
            public const string APISuffixGetTicketStatus = "system-entities/ticket-statuses";
            public const string APISuffixEmailTagsHeading = "system-entities/email-tags";
            public const string APISuffixGetTelephonyOptions = "system-entities/skype/telephony-options";
            public const string APISuffixGetCallRoutingMethods = "system-entities/skype/routing-methods";
            public const string APISuffixGetCallParticipantApprovalPolicies = "system-entities/skype/participation-policy-types";
            public const string APISuffixGetResponseGroupCallActions = "system-entities/skype/response-group-call-actions";
            public const string APISuffixGetWorkflowCallActions = "system-entities/skype/workflow-call-actions";
            public const string APISuffixGetWorkflowLanguages = "system-entities/skype/workflow-languages";
            public const string APISuffixGetExgMailboxTypes = "system-entities/exchange/mailbox-types";
            public const string APISuffixGetResourceMailboxTypes = "system-entities/exchange/resource-mailbox-types";
            public const string APISuffixGetExgPublicFolderTypes = "system-entities/exchange/public-folder-types";
            public const string APISuffixGetExgMailDomainTypes = "system-entities/exchange/mail-domain-types";
            public const string APISuffixGetExchangeRecipientsTypes = "system-entities/exchange/recipient-types";
            public const string APISuffixGetExchangeBlockedDomainRuleRecipientLocation = "system-entities/exchange/recipient-locations";
            public const string APISuffixGetOffice365Locales = "system-entities/office365-locales";
            public const string APISuffixGetOffice365TimeZones = "system-entities/office365-time-zones";

            #endregion

            #region Providers and server information

            public const string SERVICE_CLIENT_GET_ALL_PROVIDER_TYPES_URL = "providers";
            public const string SERVICE_CLIENT_GET_SERVER_INFO_URL = "server-info";
            public const string SERVICE_CLIENT_GET_SYSTEM_INFO_URL = "system-info";

            #endregion

            #region VLANs (virtualization/vlans)

            public const string SERVICE_CLIENT_ADD_VLAN_URL = "virtualization/vlans";
            public const string SERVICE_CLIENT_UPDATE_VLAN_URL = "virtualization/vlans";
            public const string SERVICE_CLIENT_DELETE_VLAN_URL = "virtualization/vlans";
            public const string SERVICE_CLIENT_GET_VLAN_DETAIL_URL = "virtualization/vlans";
            public const string SERVICE_CLIENT_GET_ALL_VLANS_URL = "virtualization/vlans";
            public const string SERVICE_CLIENT_ASSIGN_VLAN2USER_URL = "virtualization/vlans/user";
            public const string SERVICE_CLIENT_DELETE_ASSIGNED_VLAN_URL = "virtualization/vlans";
            public const string SERVICE_CLIENT_IS_VLANNAME_AVAILABLE_URL = "virtualization/vlans";

            #endregion

            #region Virtual machines (virtualization/virtual-machines, virtualization/os-templates)

            public const string SERVICE_CLIENT_ADD_VM_URL = "virtualization/virtual-machines";
            public const string SERVICE_CLIENT_IMPORT_VM_URL = "virtualization/virtual-machines/importvm";
            public const string SERVICE_CLIENT_UPDATE_VM_URL = "virtualization/virtual-machines/{0}";
            public const string SERVICE_CLIENT_FETCH_MACHINE_PASSWORD_URL = "virtualization/virtual-machines/{0}/fetchpassword";
            public const string SERVICE_CLIENT_DELETE_VM_URL = "virtualization/virtual-machines/{0}";
            public const string SERVICE_CLIENT_GET_VM_DETAIL_URL = "virtualization/virtual-machines/{0}?thumbnail={1}";
            public const string SERVICE_CLIENT_GET_VM_THUMBNAIL_URL = "virtualization/virtual-machines/{0}/thumbnail";
            public const string SERVICE_CLIENT_GET_ALL_VMS_URL = "virtualization/virtual-machines";
            public const string SERVICE_CLIENT_GET_SYSTEM_VIRTUAL_MACHINES_URL = "virtualization-server/{0}/virtual-machines";
            public const string SERVICE_CLIENT_GET_SYSTEM_VIRTUAL_MACHINE_SETTINGS_URL = "virtualization-server/{0}/virtual-machines/{1}";
            public const string SERVICE_CLIENT_GET_ALL_OS_TEMPLATES_URL = "virtualization/os-templates";
            public const string SERVICE_CLIENT_ADD_OS_TEMPLATE_URL = "virtualization/os-templates";
            public const string SERVICE_CLIENT_UPDATE_OS_TEMPLATE_URL = "virtualization/os-templates/{0}";
            public const string SERVICE_CLIENT_DELETE_OS_TEMPLATE_URL = "virtualization/os-templates/{0}";
            public const string SERVICE_CLIENT_GET_OS_TEMPLATE_DETAILS_URL = "virtualization/os-templates/{0}";
            public const string SERVICE_CLIENT_GET_VHD_DETAILS_URL = "virtualization/os-templates/{0}/inpect-disk";
            public const string SERVICE_CLIENT_GET_ALL_VM_IPADDRESSES_URL = "virtualization/virtual-machines/{0}/ip-addresses";
            public const string SERVICE_CLIENT_DELETE_VM_ASSIGNED_IPADDRESS_URL = "virtualization/virtual-machines/{0}/ip-addresses/{1}";
            public const string SERVICE_CLIENT_ASSIGN_VM_IPADDRESSES_URL = "virtualization/virtual-machines/{0}/ip-addresses";
            public const string SERVICE_CLIENT_GET_ALL_SNAPSHOTS_URL = "virtualization/virtual-machines/{0}/snapshots";
            public const string SERVICE_CLIENT_TAKE_SNAPSHOTS_URL = "virtualization/virtual-machines/{0}/snapshots";
            public const string SERVICE_CLIENT_APPLY_SNAPSHOTS_URL = "virtualization/virtual-machines/{0}/snapshots/{1}";
            public const string SERVICE_CLIENT_SNAPSHOTS_DETAIL_URL = "virtualization/virtual-machines/snapshots/{0}";
            public const string SERVICE_CLIENT_DELETE_SNAPSHOTS_URL = "virtualization/virtual-machines/{0}/snapshots/{1}";
            public const string SERVICE_CLIENT_CHANGE_PASSWORD_URL = "virtualization/virtual-machines/{0}/password";
            public const string SERVICE_CLIENT_UPDATE_VM_VLAN_URL = "virtualization/virtual-machines/{0}/vlan";
            public const string SERVICE_CLIENT_TRANSFER_VM_URL = "virtualization/virtual-machines/{0}/transfer";
            public const string SERVICE_CLIENT_START_VM_URL = "virtualization/virtual-machines/{0}/start";
            public const string SERVICE_CLIENT_PAUSE_VM_URL = "virtualization/virtual-machines/{0}/pause";
            public const string SERVICE_CLIENT_REBOOT_VM_URL = "virtualization/virtual-machines/{0}/reboot";
            public const string SERVICE_CLIENT_SHUTDOWN_VM_URL = "virtualization/virtual-machines/{0}/shutdown";
            public const string SERVICE_CLIENT_GET_VIRTUAL_MACHINE_STATUS_URL = "virtualization/virtual-machines/{0}/state";
            public const string SERVICE_CLIENT_CHECK_VIRTUALIZATION_SERVER_CONNECTION_URL = "virtualization-server/Connect";
            public const string SERVICE_CLIENT_GET_DATA_STORES_URL = "virtualization-server/data-stores";
            public const string SERVICE_CLIENT_GET_VIRTUAL_SWITCHES_URL = "virtualization-server/virtual-switches";
            public const string SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL = "amazon/os-templates";
            public const string SERVICE_CLIENT_AZURE_OS_TEMPLATES_URL = "msazure/os-templates";

            #endregion
        }
    }
}
