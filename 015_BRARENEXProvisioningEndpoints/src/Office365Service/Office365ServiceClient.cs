namespace BRARENEX.Provisioning.Endpoints.Office365Service {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Office365ServiceClient : System.ServiceModel.ClientBase<IOffice365Service>, IOffice365Service {
        
        public Office365ServiceClient() {
        }
        
        public Office365ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Office365ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Office365ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Office365ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupRolesPDto group) {
            return base.Channel.UpdateSharePointGroupRoles(group);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupRolesPDto group) {
            return base.Channel.UpdateSharePointGroupRolesAsync(group);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto GetSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            return base.Channel.GetSharePointGroupRoles(group);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto> GetSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            return base.Channel.GetSharePointGroupRolesAsync(group);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointUser(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user) {
            return base.Channel.CreateSharePointUser(user);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user) {
            return base.Channel.CreateSharePointUserAsync(user);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointUser(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user) {
            return base.Channel.DeleteSharePointUser(user);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user) {
            return base.Channel.DeleteSharePointUserAsync(user);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto GetSharePointUserDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user) {
            return base.Channel.GetSharePointUserDetails(user);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto> GetSharePointUserDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user) {
            return base.Channel.GetSharePointUserDetailsAsync(user);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto GetSharePointSiteUsers(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointSiteUsers(site);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto> GetSharePointSiteUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointSiteUsersAsync(site);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupListPDto GetSharePointSiteGroups(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointSiteGroups(site);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupListPDto> GetSharePointSiteGroupsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointSiteGroupsAsync(site);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto GetSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            return base.Channel.GetSharePointGroupUsers(group);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto> GetSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            return base.Channel.GetSharePointGroupUsersAsync(group);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineTenantDetailsPDto GetSkypeTenantDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetSkypeTenantDetails(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineTenantDetailsPDto> GetSkypeTenantDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetSkypeTenantDetailsAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateTenantPrivacyConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto settings) {
            return base.Channel.UpdateTenantPrivacyConfiguration(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateTenantPrivacyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto settings) {
            return base.Channel.UpdateTenantPrivacyConfigurationAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateTenantMeetingConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto settings) {
            return base.Channel.UpdateTenantMeetingConfiguration(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateTenantMeetingConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto settings) {
            return base.Channel.UpdateTenantMeetingConfigurationAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateTenantPushNotificationServiceStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto settings) {
            return base.Channel.UpdateTenantPushNotificationServiceStatus(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateTenantPushNotificationServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto settings) {
            return base.Channel.UpdateTenantPushNotificationServiceStatusAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto GetTenantPrivacyConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetTenantPrivacyConfiguration(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto> GetTenantPrivacyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetTenantPrivacyConfigurationAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto GetTenantMeetingConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetTenantMeetingConfiguration(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto> GetTenantMeetingConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetTenantMeetingConfigurationAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto GetTenantPushNotificationServiceStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetTenantPushNotificationServiceStatus(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto> GetTenantPushNotificationServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetTenantPushNotificationServiceStatusAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserAudioVideoStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings) {
            return base.Channel.UpdateUserAudioVideoStatus(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserAudioVideoStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings) {
            return base.Channel.UpdateUserAudioVideoStatusAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto GetUserAudioVideoStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings) {
            return base.Channel.GetUserAudioVideoStatus(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto> GetUserAudioVideoStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings) {
            return base.Channel.GetUserAudioVideoStatusAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserDetailsPDto GetSkypeUserDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPDto settings) {
            return base.Channel.GetSkypeUserDetails(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserDetailsPDto> GetSkypeUserDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPDto settings) {
            return base.Channel.GetSkypeUserDetailsAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddAllowedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.AddAllowedFederatedDomain(domain);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddAllowedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.AddAllowedFederatedDomainAsync(domain);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddBlockedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.AddBlockedFederatedDomain(domain);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddBlockedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.AddBlockedFederatedDomainAsync(domain);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto GetAllowedFederatedDomains(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetAllowedFederatedDomains(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto> GetAllowedFederatedDomainsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetAllowedFederatedDomainsAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto GetBlockedFederatedDomains(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetBlockedFederatedDomains(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto> GetBlockedFederatedDomainsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings) {
            return base.Channel.GetBlockedFederatedDomainsAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveBlockedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.RemoveBlockedFederatedDomain(domain);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveBlockedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.RemoveBlockedFederatedDomainAsync(domain);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveAllowedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.RemoveAllowedFederatedDomain(domain);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveAllowedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain) {
            return base.Channel.RemoveAllowedFederatedDomainAsync(domain);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateFederationSettings(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederationSettingsPDto settings) {
            return base.Channel.UpdateFederationSettings(settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateFederationSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederationSettingsPDto settings) {
            return base.Channel.UpdateFederationSettingsAsync(settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignVoicePolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignVoicePolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignVoicePolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignVoicePolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignDialPlanPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignDialPlanPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignDialPlanPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignDialPlanPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignConferencingPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignConferencingPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignConferencingPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignConferencingPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignExternalAccessPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignExternalAccessPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignExternalAccessPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignExternalAccessPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignArchivingPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignArchivingPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignArchivingPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignArchivingPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignLocationPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignLocationPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignLocationPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignLocationPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignClientPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignClientPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignClientPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignClientPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignMobilityPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignMobilityPolicyToUser(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignMobilityPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.AssignMobilityPolicyToUserAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetConferencingPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetConferencingPolicies(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetConferencingPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetConferencingPoliciesAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetExternalAccessPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetExternalAccessPolicies(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetExternalAccessPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetExternalAccessPoliciesAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetMobilityPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetMobilityPolicies(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetMobilityPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetMobilityPoliciesAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetClientPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetClientPolicies(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetClientPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetClientPoliciesAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetVoicePolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetVoicePolicies(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetVoicePoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetVoicePoliciesAsync(userPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetDialPlanPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetDialPlanPolicies(userPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetDialPlanPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
            return base.Channel.GetDialPlanPoliciesAsync(userPolicy);
        }
    }
}
