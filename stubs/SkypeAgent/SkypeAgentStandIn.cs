// Stand-in for the Skype for Business server provisioning agent (the agent behind ISkypeService that
// WinSkypeEndpoint calls over WCF). It keeps the SIP domains it is told to add, each with its meeting
// simple URL, in memory and answers from them; no Skype for Business deployment is reached. A SIP domain
// is held once. Operations no job calls are refused. The response groups are in SkypeAgentStandIn.ResponseGroups.cs.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Provisioning.Endpoints.SkypeService;

namespace BRARENEX.Stubs.SkypeAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class SkypeAgentStandIn : ISkypeService
    {
        #region Class Variables

        /// <summary>
        /// The SIP domains added, with their meeting simple URL (null until one is added).
        /// </summary>
        private readonly Dictionary<string, string> _sipDomains = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Class Methods

        /// <summary>
        /// Whether the SIP domain is held.
        /// </summary>
        public bool HasSipDomain(string domainName)
        {
            lock (_sipDomains)
            {
                return domainName != null && _sipDomains.ContainsKey(domainName);
            }
        }

        /// <summary>
        /// The meeting simple URL of the SIP domain, or null.
        /// </summary>
        public string SimpleUrlOf(string domainName)
        {
            lock (_sipDomains)
            {
                string url;
                return domainName != null && _sipDomains.TryGetValue(domainName, out url) ? url : null;
            }
        }

        private static StatusPDto Status(bool succeeded, string message)
        {
            return new StatusPDto { IsSucceed = succeeded, StatusCode = succeeded ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };
        }

        #endregion

        #region SIP domains

        public StatusPDto CheckConnectivity(SkypeServerSettingsPDto skypeSettingsPDto) => Status(true, "Connected.");

        public StatusPDto AddSipDomain(SkypeSipDomainPDto domain)
        {
            lock (_sipDomains)
            {
                if (string.IsNullOrWhiteSpace(domain?.DomainName))
                {
                    return Status(false, "A SIP domain name is required.");
                }
                if (_sipDomains.ContainsKey(domain.DomainName))
                {
                    return Status(false, "The SIP domain " + domain.DomainName + " exists already.");
                }
                _sipDomains[domain.DomainName] = null;
                return Status(true, "SIP domain added.");
            }
        }

        public StatusPDto AddSimpleUrl(SkypeSipDomainPDto domain)
        {
            lock (_sipDomains)
            {
                if (domain?.DomainName == null || !_sipDomains.ContainsKey(domain.DomainName))
                {
                    return Status(false, "There is no SIP domain " + domain?.DomainName + ".");
                }
                _sipDomains[domain.DomainName] = domain.SimpleUrl;
                return Status(true, "Simple URL added.");
            }
        }

        public StatusPDto RemoveSimpleUrl(SkypeSipDomainPDto domain)
        {
            lock (_sipDomains)
            {
                if (domain?.DomainName == null || !_sipDomains.ContainsKey(domain.DomainName))
                {
                    return Status(false, "There is no SIP domain " + domain?.DomainName + ".");
                }
                _sipDomains[domain.DomainName] = null;
                return Status(true, "Simple URL removed.");
            }
        }

        public StatusPDto DeleteSipDomain(SkypeSipDomainPDto domain)
        {
            lock (_sipDomains)
            {
                return domain?.DomainName != null && _sipDomains.Remove(domain.DomainName)
                    ? Status(true, "SIP domain deleted.")
                    : Status(false, "There is no SIP domain " + domain?.DomainName + ".");
            }
        }

        #endregion

        #region Not kept by the stand-in

        public SkypeFederatedDomainListPDto GetFederatedSipDomains(SkypeServerSettingsPDto skypeSettingsPDto) => throw new NotSupportedException("GetFederatedSipDomains is not kept by the Skype for Business stand-in");
        public StatusPDto AddSkypeUser(SkypeUserAdvancedSettingsPDto user) => throw new NotSupportedException("AddSkypeUser is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateSkypeUserAdvancedSettings(SkypeUserAdvancedSettingsPDto user) => throw new NotSupportedException("UpdateSkypeUserAdvancedSettings is not kept by the Skype for Business stand-in");
        public StatusPDto DeleteSkypeUser(SkypeUserPDto user) => throw new NotSupportedException("DeleteSkypeUser is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateSkypeUserForwardingSettings(SkypeUserForwardingSettingsPDto user) => throw new NotSupportedException("UpdateSkypeUserForwardingSettings is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateSkypeUserStatus(SkypeUserStatusPDto user) => throw new NotSupportedException("UpdateSkypeUserStatus is not kept by the Skype for Business stand-in");
        public SkypeUserAdvancedSettingsPDto GetSkypeUserAdvancedSettings(SkypeUserPDto user) => throw new NotSupportedException("GetSkypeUserAdvancedSettings is not kept by the Skype for Business stand-in");
        public SkypeUserForwardingSettingsPDto GetSkypeUserForwardingSettings(SkypeUserPDto user) => throw new NotSupportedException("GetSkypeUserForwardingSettings is not kept by the Skype for Business stand-in");
        public SkypeBulkUsersListPDto GetBulkUserCreationFeasibility(SkypeBulkUsersListPDto bulkUsers) => throw new NotSupportedException("GetBulkUserCreationFeasibility is not kept by the Skype for Business stand-in");
        public SkypeBulkUsersListPDto CreateBulkUsers(SkypeBulkUsersListPDto bulkUsers) => throw new NotSupportedException("CreateBulkUsers is not kept by the Skype for Business stand-in");
        public StatusPDto AddResponseQueue(SkypeResponseQueuePDto queue) => throw new NotSupportedException("AddResponseQueue is not kept by the Skype for Business stand-in");
        public StatusPDto DeleteResponseQueue(SkypeResponseQueuePDto queue) => throw new NotSupportedException("DeleteResponseQueue is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateResponseQueue(SkypeResponseQueuePDto queue) => throw new NotSupportedException("UpdateResponseQueue is not kept by the Skype for Business stand-in");
        public SkypeResponseQueuePDto GetResponseQueue(SkypeResponseQueuePDto queue) => throw new NotSupportedException("GetResponseQueue is not kept by the Skype for Business stand-in");
        public StatusPDto CreateWorkflow(SkypeCreateWorkflowPDto workflow) => throw new NotSupportedException("CreateWorkflow is not kept by the Skype for Business stand-in");
        public SkypeWorkflowDetailsPDto GetWorkflowDetails(SkypeWorkflowDetailsPDto workflow) => throw new NotSupportedException("GetWorkflowDetails is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateWorkflowStatus(SkypeWorkflowStatusPDto workflow) => throw new NotSupportedException("UpdateWorkflowStatus is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateWorkflowAnonymityStatus(SkypeWorkflowStatusPDto workflow) => throw new NotSupportedException("UpdateWorkflowAnonymityStatus is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateWorkflowFederationStatus(SkypeWorkflowStatusPDto workflow) => throw new NotSupportedException("UpdateWorkflowFederationStatus is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsPDto user) => throw new NotSupportedException("UpdateSkypeUserTelephonySettings is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateWorkflowIvrSettings(SkypeWorkflowIvrSettingsPDto workflow) => throw new NotSupportedException("UpdateWorkflowIvrSettings is not kept by the Skype for Business stand-in");
        public StatusPDto UpdateWorkflowGeneralSettings(SkypeWorkflowGeneralSettingsPDto workflow) => throw new NotSupportedException("UpdateWorkflowGeneralSettings is not kept by the Skype for Business stand-in");
        public StatusPDto DeleteWorkflow(SkypeWorkflowDeletePDto workflow) => throw new NotSupportedException("DeleteWorkflow is not kept by the Skype for Business stand-in");
        public SkypeAdvancedUsersListPDto GetSipDomainUsers(SkypeSipDomainPDto domain) => throw new NotSupportedException("GetSipDomainUsers is not kept by the Skype for Business stand-in");

        #endregion

        #region Asynchronous forms

        public Task<StatusPDto> CheckConnectivityAsync(SkypeServerSettingsPDto skypeSettingsPDto) => Task.FromResult(CheckConnectivity(skypeSettingsPDto));
        public Task<SkypeRegistrarPoolListPDto> GetRegistrarPoolsAsync(SkypeServerSettingsPDto skypeSettingsPDto) => Task.FromResult(GetRegistrarPools(skypeSettingsPDto));
        public Task<StatusPDto> AddFederatedSipDomainAsync(SkypeFederatedDomainPDto domain) => Task.FromResult(AddFederatedSipDomain(domain));
        public Task<StatusPDto> DeleteFederatedSipDomainAsync(SkypeFederatedDomainPDto domain) => Task.FromResult(DeleteFederatedSipDomain(domain));
        public Task<SkypeFederatedDomainListPDto> GetFederatedSipDomainsAsync(SkypeServerSettingsPDto skypeSettingsPDto) => Task.FromResult(GetFederatedSipDomains(skypeSettingsPDto));
        public Task<StatusPDto> AddSipDomainAsync(SkypeSipDomainPDto domain) => Task.FromResult(AddSipDomain(domain));
        public Task<StatusPDto> AddSimpleUrlAsync(SkypeSipDomainPDto domain) => Task.FromResult(AddSimpleUrl(domain));
        public Task<StatusPDto> RemoveSimpleUrlAsync(SkypeSipDomainPDto domain) => Task.FromResult(RemoveSimpleUrl(domain));
        public Task<StatusPDto> DeleteSipDomainAsync(SkypeSipDomainPDto domain) => Task.FromResult(DeleteSipDomain(domain));
        public Task<SkypeUserPoliciesListPDto> GetSkypeUserPoliciesAsync(SkypeServerSettingsPDto skypeSettingsPDto) => Task.FromResult(GetSkypeUserPolicies(skypeSettingsPDto));
        public Task<StatusPDto> AddSkypeUserAsync(SkypeUserAdvancedSettingsPDto user) => Task.FromResult(AddSkypeUser(user));
        public Task<StatusPDto> UpdateSkypeUserAdvancedSettingsAsync(SkypeUserAdvancedSettingsPDto user) => Task.FromResult(UpdateSkypeUserAdvancedSettings(user));
        public Task<StatusPDto> DeleteSkypeUserAsync(SkypeUserPDto user) => Task.FromResult(DeleteSkypeUser(user));
        public Task<StatusPDto> UpdateSkypeUserForwardingSettingsAsync(SkypeUserForwardingSettingsPDto user) => Task.FromResult(UpdateSkypeUserForwardingSettings(user));
        public Task<StatusPDto> UpdateSkypeUserStatusAsync(SkypeUserStatusPDto user) => Task.FromResult(UpdateSkypeUserStatus(user));
        public Task<SkypeUserAdvancedSettingsPDto> GetSkypeUserAdvancedSettingsAsync(SkypeUserPDto user) => Task.FromResult(GetSkypeUserAdvancedSettings(user));
        public Task<SkypeUserForwardingSettingsPDto> GetSkypeUserForwardingSettingsAsync(SkypeUserPDto user) => Task.FromResult(GetSkypeUserForwardingSettings(user));
        public Task<SkypeBulkUsersListPDto> GetBulkUserCreationFeasibilityAsync(SkypeBulkUsersListPDto bulkUsers) => Task.FromResult(GetBulkUserCreationFeasibility(bulkUsers));
        public Task<SkypeBulkUsersListPDto> CreateBulkUsersAsync(SkypeBulkUsersListPDto bulkUsers) => Task.FromResult(CreateBulkUsers(bulkUsers));
        public Task<StatusPDto> AddResponseGroupAsync(SkypeResponseGroupPDto group) => Task.FromResult(AddResponseGroup(group));
        public Task<StatusPDto> DeleteResponseGroupAsync(SkypeResponseGroupPDto group) => Task.FromResult(DeleteResponseGroup(group));
        public Task<StatusPDto> UpdateResponseGroupAsync(SkypeResponseGroupPDto group) => Task.FromResult(UpdateResponseGroup(group));
        public Task<SkypeResponseGroupPDto> GetResponseGroupAsync(SkypeResponseGroupPDto group) => Task.FromResult(GetResponseGroup(group));
        public Task<SkypeApplicationServiceListPDto> GetApplicationServicesAsync(SkypeServerSettingsPDto skypeSettingsPDto) => Task.FromResult(GetApplicationServices(skypeSettingsPDto));
        public Task<StatusPDto> AddResponseQueueAsync(SkypeResponseQueuePDto queue) => Task.FromResult(AddResponseQueue(queue));
        public Task<StatusPDto> DeleteResponseQueueAsync(SkypeResponseQueuePDto queue) => Task.FromResult(DeleteResponseQueue(queue));
        public Task<StatusPDto> UpdateResponseQueueAsync(SkypeResponseQueuePDto queue) => Task.FromResult(UpdateResponseQueue(queue));
        public Task<SkypeResponseQueuePDto> GetResponseQueueAsync(SkypeResponseQueuePDto queue) => Task.FromResult(GetResponseQueue(queue));
        public Task<SkypeTimeZoneListPDto> GetTimeZonesAsync(SkypeServerSettingsPDto skypeSettingsPDto) => Task.FromResult(GetTimeZones(skypeSettingsPDto));
        public Task<StatusPDto> CreateWorkflowAsync(SkypeCreateWorkflowPDto workflow) => Task.FromResult(CreateWorkflow(workflow));
        public Task<SkypeWorkflowDetailsPDto> GetWorkflowDetailsAsync(SkypeWorkflowDetailsPDto workflow) => Task.FromResult(GetWorkflowDetails(workflow));
        public Task<StatusPDto> UpdateWorkflowStatusAsync(SkypeWorkflowStatusPDto workflow) => Task.FromResult(UpdateWorkflowStatus(workflow));
        public Task<StatusPDto> UpdateWorkflowAnonymityStatusAsync(SkypeWorkflowStatusPDto workflow) => Task.FromResult(UpdateWorkflowAnonymityStatus(workflow));
        public Task<StatusPDto> UpdateWorkflowFederationStatusAsync(SkypeWorkflowStatusPDto workflow) => Task.FromResult(UpdateWorkflowFederationStatus(workflow));
        public Task<StatusPDto> UpdateSkypeUserTelephonySettingsAsync(SkypeUserTelephonySettingsPDto user) => Task.FromResult(UpdateSkypeUserTelephonySettings(user));
        public Task<StatusPDto> UpdateSkypeUserPolicySettingsAsync(SkypeUserPolicySettingsPDto user) => Task.FromResult(UpdateSkypeUserPolicySettings(user));
        public Task<StatusPDto> UpdateWorkflowIvrSettingsAsync(SkypeWorkflowIvrSettingsPDto workflow) => Task.FromResult(UpdateWorkflowIvrSettings(workflow));
        public Task<StatusPDto> UpdateWorkflowGeneralSettingsAsync(SkypeWorkflowGeneralSettingsPDto workflow) => Task.FromResult(UpdateWorkflowGeneralSettings(workflow));
        public Task<StatusPDto> DeleteWorkflowAsync(SkypeWorkflowDeletePDto workflow) => Task.FromResult(DeleteWorkflow(workflow));
        public Task<SkypeAdvancedUsersListPDto> GetSipDomainUsersAsync(SkypeSipDomainPDto domain) => Task.FromResult(GetSipDomainUsers(domain));

        #endregion
    }
}
