namespace BRARENEX.Provisioning.Endpoints.SkypeService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SkypeServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.SkypeService.ISkypeService>, BRARENEX.Provisioning.Endpoints.SkypeService.ISkypeService {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SkypeServiceClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SkypeServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SkypeServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SkypeServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SkypeServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.CheckConnectivity(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.CheckConnectivityAsync(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto GetRegistrarPools(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetRegistrarPools(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto> GetRegistrarPoolsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetRegistrarPoolsAsync(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddFederatedSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain) {
            return base.Channel.AddFederatedSipDomain(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddFederatedSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain) {
            return base.Channel.AddFederatedSipDomainAsync(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFederatedSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain) {
            return base.Channel.DeleteFederatedSipDomain(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFederatedSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain) {
            return base.Channel.DeleteFederatedSipDomainAsync(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto GetFederatedSipDomains(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetFederatedSipDomains(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto> GetFederatedSipDomainsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetFederatedSipDomainsAsync(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.AddSipDomain(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.AddSipDomainAsync(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSimpleUrl(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.AddSimpleUrl(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSimpleUrlAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.AddSimpleUrlAsync(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveSimpleUrl(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.RemoveSimpleUrl(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveSimpleUrlAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.RemoveSimpleUrlAsync(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.DeleteSipDomain(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.DeleteSipDomainAsync(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto GetSkypeUserPolicies(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetSkypeUserPolicies(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto> GetSkypeUserPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetSkypeUserPoliciesAsync(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user) {
            return base.Channel.AddSkypeUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSkypeUserAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user) {
            return base.Channel.AddSkypeUserAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user) {
            return base.Channel.UpdateSkypeUserAdvancedSettings(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user) {
            return base.Channel.UpdateSkypeUserAdvancedSettingsAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.DeleteSkypeUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSkypeUserAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.DeleteSkypeUserAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserForwardingSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto user) {
            return base.Channel.UpdateSkypeUserForwardingSettings(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserForwardingSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto user) {
            return base.Channel.UpdateSkypeUserForwardingSettingsAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto user) {
            return base.Channel.UpdateSkypeUserStatus(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto user) {
            return base.Channel.UpdateSkypeUserStatusAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto GetSkypeUserAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.GetSkypeUserAdvancedSettings(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto> GetSkypeUserAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.GetSkypeUserAdvancedSettingsAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto GetSkypeUserForwardingSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.GetSkypeUserForwardingSettings(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto> GetSkypeUserForwardingSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.GetSkypeUserForwardingSettingsAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto GetBulkUserCreationFeasibility(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers) {
            return base.Channel.GetBulkUserCreationFeasibility(bulkUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto> GetBulkUserCreationFeasibilityAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers) {
            return base.Channel.GetBulkUserCreationFeasibilityAsync(bulkUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto CreateBulkUsers(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers) {
            return base.Channel.CreateBulkUsers(bulkUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto> CreateBulkUsersAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers) {
            return base.Channel.CreateBulkUsersAsync(bulkUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.AddResponseGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.AddResponseGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.DeleteResponseGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.DeleteResponseGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.UpdateResponseGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.UpdateResponseGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto GetResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.GetResponseGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto> GetResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group) {
            return base.Channel.GetResponseGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto GetApplicationServices(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetApplicationServices(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto> GetApplicationServicesAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetApplicationServicesAsync(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.AddResponseQueue(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.AddResponseQueueAsync(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.DeleteResponseQueue(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.DeleteResponseQueueAsync(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.UpdateResponseQueue(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.UpdateResponseQueueAsync(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto GetResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.GetResponseQueue(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto> GetResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue) {
            return base.Channel.GetResponseQueueAsync(queue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto GetTimeZones(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetTimeZones(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto> GetTimeZonesAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto) {
            return base.Channel.GetTimeZonesAsync(skypeSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateWorkflow(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto workflow) {
            return base.Channel.CreateWorkflow(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateWorkflowAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto workflow) {
            return base.Channel.CreateWorkflowAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto GetWorkflowDetails(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto workflow) {
            return base.Channel.GetWorkflowDetails(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto> GetWorkflowDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto workflow) {
            return base.Channel.GetWorkflowDetailsAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow) {
            return base.Channel.UpdateWorkflowStatus(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow) {
            return base.Channel.UpdateWorkflowStatusAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowAnonymityStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow) {
            return base.Channel.UpdateWorkflowAnonymityStatus(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowAnonymityStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow) {
            return base.Channel.UpdateWorkflowAnonymityStatusAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowFederationStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow) {
            return base.Channel.UpdateWorkflowFederationStatus(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowFederationStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow) {
            return base.Channel.UpdateWorkflowFederationStatusAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserTelephonySettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto user) {
            return base.Channel.UpdateSkypeUserTelephonySettings(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserTelephonySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto user) {
            return base.Channel.UpdateSkypeUserTelephonySettingsAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserPolicySettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto user) {
            return base.Channel.UpdateSkypeUserPolicySettings(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto user) {
            return base.Channel.UpdateSkypeUserPolicySettingsAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowIvrSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto workflow) {
            return base.Channel.UpdateWorkflowIvrSettings(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowIvrSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto workflow) {
            return base.Channel.UpdateWorkflowIvrSettingsAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto workflow) {
            return base.Channel.UpdateWorkflowGeneralSettings(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto workflow) {
            return base.Channel.UpdateWorkflowGeneralSettingsAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteWorkflow(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto workflow) {
            return base.Channel.DeleteWorkflow(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteWorkflowAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto workflow) {
            return base.Channel.DeleteWorkflowAsync(workflow);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto GetSipDomainUsers(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.GetSipDomainUsers(domain);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto> GetSipDomainUsersAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain) {
            return base.Channel.GetSipDomainUsersAsync(domain);
        }
    
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri) {
            return base.Channel.AddLineUri(lineUri);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto GetLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri) {
            return base.Channel.GetLineUri(lineUri);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri) {
            return base.Channel.DeleteLineUri(lineUri);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri) {
            return base.Channel.AssignLineUri(lineUri);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetLineUriLocation(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri) {
            return base.Channel.SetLineUriLocation(lineUri);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto GetSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.GetSkypeUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.MoveSkypeUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserApplicationServices(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user) {
            return base.Channel.UpdateSkypeUserApplicationServices(user);
        }
    }
}
