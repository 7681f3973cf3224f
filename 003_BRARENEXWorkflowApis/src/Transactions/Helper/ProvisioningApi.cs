using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Clients of the provisioning API the Skype user transaction provisions users through: its address is the
    /// setting ProvisioningApiUrl, each module (tenant, …) a path under it.
    /// </summary>
    public static class HttpClientFactory
    {
        /// <summary>
        /// A client of the module that asks for JSON answers.
        /// </summary>
        public static HttpClient CreateTenantAcceptHeader(string module)
        {
            var client = new HttpClient { BaseAddress = new Uri(ConfigurationManager.AppSettings["ProvisioningApiUrl"].TrimEnd('/') + "/" + module + "/") };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }

        /// <summary>
        /// A client of the module for its messages (JSON both ways).
        /// </summary>
        public static HttpClient CreateMsg(string module)
        {
            return CreateTenantAcceptHeader(module);
        }
    }

    /// <summary>
    /// The provisioning API's verbs as the transaction calls them: JSON bodies; an answer whose status is
    /// neither the one expected nor a success is thrown.
    /// </summary>
    public static class ProvisioningApiClientExtensions
    {
        public static HttpResponseMessage Put(this HttpClient client, string uri, object body, HttpStatusCode expected)
        {
            return Checked(client.PutAsJsonAsync(uri, body).Result, expected);
        }

        public static HttpResponseMessage Post(this HttpClient client, string uri, object body, HttpStatusCode expected)
        {
            return Checked(client.PostAsJsonAsync(uri, body).Result, expected);
        }

        public static HttpResponseMessage Get(this HttpClient client, string uri, HttpStatusCode expected)
        {
            return Checked(client.GetAsync(uri).Result, expected);
        }

        private static HttpResponseMessage Checked(HttpResponseMessage response, HttpStatusCode expected)
        {
            if (response.StatusCode != expected && !response.IsSuccessStatusCode)
            {
                throw new HttpRequestException("The provisioning API answered " + (int)response.StatusCode + ": "
                                               + response.Content.ReadAsStringAsync().Result);
            }
            return response;
        }
    }

    /// <summary>
    /// The provisioning API's endpoints (the Skype pools users are provisioned on) and policies.
    /// </summary>
    public static class ProvisioningManager
    {
        /// <summary>
        /// The endpoints an OData query ("?$filter=…") selects.
        /// </summary>
        public static HttpResponseMessage GetEndpoints(string query)
        {
            return HttpClientFactory.CreateMsg(Models.Skype.Constants.ProvisioningAPITenantModule).Get("Endpoints" + query, HttpStatusCode.OK);
        }

        /// <summary>
        /// The default endpoints of the online or the on-premises users.
        /// </summary>
        public static HttpResponseMessage GetProvisioningEndpointDetails(bool isOnline)
        {
            return HttpClientFactory.CreateMsg(Models.Skype.Constants.ProvisioningAPITenantModule).Get("Endpoints/Details?online=" + isOnline.ToString().ToLowerInvariant(), HttpStatusCode.OK);
        }

        /// <summary>
        /// A policy of the given type by its id, with its Exchange and Skype (Cs) contexts.
        /// </summary>
        public static ProvisioningPolicyDto GetPolicyById(int policyId, int policyType)
        {
            var response = HttpClientFactory.CreateMsg(Models.Skype.Constants.ProvisioningAPITenantModule).GetAsync("Policies/" + policyId + "?type=" + policyType).Result;
            return response.IsSuccessStatusCode
                ? response.Content.ReadAsAsync<ProvisioningPolicyDto>().Result
                : new ProvisioningPolicyDto { HasError = true };
        }
    }

    /// <summary>
    /// A policy of the provisioning API: its Exchange (Ex) and Skype (Cs) parts.
    /// </summary>
    public class ProvisioningPolicyDto
    {
        public bool HasError { get; set; }

        public PolicyContextDto ExternalEx { get; set; }

        public PolicyContextDto ExternalCs { get; set; }
    }

    public class PolicyContextDto
    {
        public string Context { get; set; }
    }

    /// <summary>
    /// The provisioning API's answer to a change: whether it was done, and its status code.
    /// </summary>
    public class Response
    {
        public bool IsSuccess { get; set; }

        public string StatusCode { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// A user's call forwarding as the provisioning API answers it.
    /// </summary>
    public class Operation
    {
        public string ForwardTo { get; set; }

        public bool ForwardImmidiately { get; set; }

        public string ForwardAfter { get; set; }

        public bool EnableCallForwarding { get; set; }
    }

    /// <summary>
    /// A Skype pool endpoint of the provisioning API, with the user to provision on it (External…).
    /// </summary>
    public class ProvisionEndpointsV2Dto
    {
        public int ExternalProvisionEndpointsId { get; set; }
        public int ExternalOnServer2010Id { get; set; }
        public int ExternalOnServer2013Id { get; set; }
        public string SipDomain { get; set; }
        public string ExternalServicePoolName { get; set; }
        public Guid ExternalOrgObjectGuId { get; set; }
        public string ExternalOrganizationSIPDomain { get; set; }
        public string ExternalServerType { get; set; }
        public string ExternalServerVersion { get; set; }
        public string ExternalSipDomain { get; set; }
        public string ExternalSipAddress { get; set; }
        public string ExternalDisplayName { get; set; }
        public string ExternalSimpleName { get; set; }
        public string ExternalDn { get; set; }
        public bool ExternalEnterpriseVoiceEnabled { get; set; }
        public string ExternalHostedVoiceMail { get; set; }
        public string ExternalLineServer { get; set; }
        public string ExternalLineUri { get; set; }
        public string ExternalUserName { get; set; }
        public string ExternalUserPrincipalName { get; set; }
        public string ExternalUserAD { get; set; }
        public string ExternalUserURI { get; set; }
        public string ExternalUserTelephoneNumber { get; set; }
        public string ExternalUserWebServicePassword { get; set; }
        public int ExternalUserWebServicePort { get; set; }
        public string ExternalUserDisplayName { get; set; }
        public string ExternalUserGivenName { get; set; }
        public string ExternalUserMiddleName { get; set; }
        public string ExternalUserFriendlyName { get; set; }
        public string ExternalUserSimpleName { get; set; }
        public string ExternalUserSAMAccountName { get; set; }
        public string ExternalUserUserPrincipalName { get; set; }
        public string ExternalUserEmailAddresses { get; set; }
        public string ExternalUserProxyAddresses { get; set; }
        public bool ExternalUserDisableExternalChat { get; set; }
        public bool ExternalUserDisableExternalFileTransfers { get; set; }
        public bool ExternalUserDisableExternalMessaging { get; set; }
        public bool ExternalUserDisableExternalMultiwayVideoConferences { get; set; }
        public bool ExternalUserDisablePublicCallInsAndConferenceCalls { get; set; }
        public bool ExternalUserDisableRemoteDesktopSharing { get; set; }
        public bool ExternalUserDisableVideo { get; set; }
        public bool ExternalUserHosted { get; set; }
        public string ExternalUserIPPhonePolicy { get; set; }
        public bool ExternalUserIPTelephony { get; set; }
        public int ExternalUserMaximumNumberOfContacts { get; set; }
        public bool ExternalUserMcxAPISupported { get; set; }
        public bool ExternalUserMustChangePassword { get; set; }
        public string ExternalUserTenantDialPlanName { get; set; }
        public string ExternalUserTimeZoneName { get; set; }
        public string ExternalUserVoicePolicy { get; set; }
    }

    /// <summary>
    /// A user as the provisioning API's Users resource takes it: the user's values, its endpoint and the
    /// dates and policies the API keeps of it.
    /// </summary>
    public class SkypeUserDTO : Models.Skype.SkypeUserDto
    {
        public ProvisionEndpointsV2Dto ExternalProvEndpoints { get; set; }
        public string ExternalUserImpersonatationPolicy { get; set; }
        public DateTime? ExternalUserImpLastModifiedDate { get; set; }
        public DateTime? ExternalUserAdvancedPropsLastModifiedDate { get; set; }
        public DateTime? ExternalInsertedDate { get; set; }
        public DateTime? ExternalUpdatedDate { get; set; }
        public bool ExternalIsOnlineUser { get; set; }
    }

    /// <summary>
    /// A password change as the provisioning API takes it.
    /// </summary>
    public class SkypeUserChangePasswordEndpointDto
    {
        public int ServiceId { get; set; }
        public string Password { get; set; }
        public string DomainName { get; set; }
        public string PoolName { get; set; }
        public string SipAddress { get; set; }
    }

    /// <summary>
    /// A user's call forwarding as the provisioning API takes it.
    /// </summary>
    public class SkypeUserForwardingSettings
    {
        public int ServiceId { get; set; }
        public string ForwardTo { get; set; }
        public bool ForwardImmidiately { get; set; }
        public string ForwardAfter { get; set; }
        public bool EnableCallForwarding { get; set; }
    }

    /// <summary>
    /// A user's telephony as the provisioning API takes it.
    /// </summary>
    public class SkypeUserTelephonySettings
    {
        public int ServiceId { get; set; }
        public string TelephonyOption { get; set; }
        public string LineServerUri { get; set; }
        public string LineUri { get; set; }
    }
}
