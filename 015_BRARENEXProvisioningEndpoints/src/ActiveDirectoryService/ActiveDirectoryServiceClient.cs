namespace BRARENEX.Provisioning.Endpoints.ActiveDirectoryService {
    using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Exchange;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ServiceModel.Channels;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ActiveDirectoryServiceClient : ClientBase<IActiveDirectoryService>, IActiveDirectoryService {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryServiceClient() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryServiceClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrganizationalUnitListPDto GetChildOUs(ActiveDirectorySettingsPDto settings, string parentOU) {
            return base.Channel.GetChildOUs(settings, parentOU);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<OrganizationalUnitListPDto> GetChildOUsAsync(ActiveDirectorySettingsPDto settings, string parentOU) {
            return base.Channel.GetChildOUsAsync(settings, parentOU);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CheckADConnectivity(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return base.Channel.CheckADConnectivity(exchangeSettingsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CheckADConnectivityAsync(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return base.Channel.CheckADConnectivityAsync(exchangeSettingsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrganizationUnitDnPDto GetADDomainDN(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetADDomainDN(exchangeSettingsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<OrganizationUnitDnPDto> GetADDomainDNAsync(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetADDomainDNAsync(exchangeSettingsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientListPDto GetExchangeOrganizationADUsers(ActiveDirectoryOrganizationPDto orgInfo) {
            return base.Channel.GetExchangeOrganizationADUsers(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ExchangeRecipientListPDto> GetExchangeOrganizationADUsersAsync(ActiveDirectoryOrganizationPDto orgInfo) {
            return base.Channel.GetExchangeOrganizationADUsersAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientListPDto GetExchangeOrganizationADGroups(ActiveDirectoryOrganizationPDto orgInfo, string listType) {
            return base.Channel.GetExchangeOrganizationADGroups(orgInfo, listType);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ExchangeRecipientListPDto> GetExchangeOrganizationADGroupsAsync(ActiveDirectoryOrganizationPDto orgInfo, string listType) {
            return base.Channel.GetExchangeOrganizationADGroupsAsync(orgInfo, listType);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto GetDomainControllers(ActiveDirectorySettingsPDto activeDirectorySettingsPDto) {
            return base.Channel.GetDomainControllers(activeDirectorySettingsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto> GetDomainControllersAsync(ActiveDirectorySettingsPDto activeDirectorySettingsPDto) {
            return base.Channel.GetDomainControllersAsync(activeDirectorySettingsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CreateActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto orgInfo) {
            return base.Channel.CreateActiveDirectoryOrganization(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CreateActiveDirectoryOrganizationAsync(ActiveDirectoryOrganizationPDto orgInfo) {
            return base.Channel.CreateActiveDirectoryOrganizationAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdateUserProperties(ActiveDirectoryUserPropertiesPDto orgInfo) {
            return base.Channel.UpdateUserProperties(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdateUserPropertiesAsync(ActiveDirectoryUserPropertiesPDto orgInfo) {
            return base.Channel.UpdateUserPropertiesAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserPropertiesPDto GetUserProperties(ActiveDirectoryUserPDto orgInfo) {
            return base.Channel.GetUserProperties(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUserPropertiesPDto> GetUserPropertiesAsync(ActiveDirectoryUserPDto orgInfo) {
            return base.Channel.GetUserPropertiesAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto SetUserPassword(ActiveDirectoryUserPDto orgInfo) {
            return base.Channel.SetUserPassword(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> SetUserPasswordAsync(ActiveDirectoryUserPDto orgInfo) {
            return base.Channel.SetUserPasswordAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto organization) {
            return base.Channel.DeleteActiveDirectoryOrganization(organization);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteActiveDirectoryOrganizationAsync(ActiveDirectoryOrganizationPDto organization) {
            return base.Channel.DeleteActiveDirectoryOrganizationAsync(organization);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CheckOrganizationExists(ActiveDirectoryOrganizationPDto organization) {
            return base.Channel.CheckOrganizationExists(organization);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CheckOrganizationExistsAsync(ActiveDirectoryOrganizationPDto organization) {
            return base.Channel.CheckOrganizationExistsAsync(organization);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUsersListPDto GetOrganizationUsers(ActiveDirectoryOrganizationPDto orgInfo) {
            return base.Channel.GetOrganizationUsers(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUsersListPDto> GetOrganizationUsersAsync(ActiveDirectoryOrganizationPDto orgInfo) {
            return base.Channel.GetOrganizationUsersAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUsersListPDto GetExistingOrganizationUsers(ExistingUsersPDto orgInfo) {
            return base.Channel.GetExistingOrganizationUsers(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUsersListPDto> GetExistingOrganizationUsersAsync(ExistingUsersPDto orgInfo) {
            return base.Channel.GetExistingOrganizationUsersAsync(orgInfo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserPDto CreateActiveDirectoryUser(ActiveDirectoryUserPDto adUser) {
            return base.Channel.CreateActiveDirectoryUser(adUser);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUserPDto> CreateActiveDirectoryUserAsync(ActiveDirectoryUserPDto adUser) {
            return base.Channel.CreateActiveDirectoryUserAsync(adUser);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteActiveDirectoryUser(ActiveDirectoryUserPDto userPDto) {
            return base.Channel.DeleteActiveDirectoryUser(userPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteActiveDirectoryUserAsync(ActiveDirectoryUserPDto userPDto) {
            return base.Channel.DeleteActiveDirectoryUserAsync(userPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdatePasswordSettings(ActiveDirectoryPasswordPropertiesPDto passwordPDto) {
            return base.Channel.UpdatePasswordSettings(passwordPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdatePasswordSettingsAsync(ActiveDirectoryPasswordPropertiesPDto passwordPDto) {
            return base.Channel.UpdatePasswordSettingsAsync(passwordPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUsersListPDto GetObjectsByProperty(ActiveDirectorySearchPDto search) {
            return base.Channel.GetObjectsByProperty(search);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUsersListPDto> GetObjectsByPropertyAsync(ActiveDirectorySearchPDto search) {
            return base.Channel.GetObjectsByPropertyAsync(search);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryObjectPDto CreateActiveDirectoryObject(ActiveDirectoryObjectPDto adObject) {
            return base.Channel.CreateActiveDirectoryObject(adObject);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryObjectPDto> CreateActiveDirectoryObjectAsync(ActiveDirectoryObjectPDto adObject) {
            return base.Channel.CreateActiveDirectoryObjectAsync(adObject);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteActiveDirectoryObject(ActiveDirectoryObjectPDto userPDto) {
            return base.Channel.DeleteActiveDirectoryObject(userPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteActiveDirectoryObjectAsync(ActiveDirectoryObjectPDto userPDto) {
            return base.Channel.DeleteActiveDirectoryObjectAsync(userPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdateGroupMembers(ActiveDirectoryGroupUpdatePDto group) {
            return base.Channel.UpdateGroupMembers(group);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdateGroupMembersAsync(ActiveDirectoryGroupUpdatePDto group) {
            return base.Channel.UpdateGroupMembersAsync(group);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DisableUserAccount(ActiveDirectoryUserPDto adUser) {
            return base.Channel.DisableUserAccount(adUser);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DisableUserAccountAsync(ActiveDirectoryUserPDto adUser) {
            return base.Channel.DisableUserAccountAsync(adUser);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto EnableUserAccount(ActiveDirectoryUserPDto adUser) {
            return base.Channel.EnableUserAccount(adUser);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> EnableUserAccountAsync(ActiveDirectoryUserPDto adUser) {
            return base.Channel.EnableUserAccountAsync(adUser);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryGroupMembersPDto GetGroupMembers(ActiveDirectoryGroupMemberInputPDto input) {
            return base.Channel.GetGroupMembers(input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryGroupMembersPDto> GetGroupMembersAsync(ActiveDirectoryGroupMemberInputPDto input) {
            return base.Channel.GetGroupMembersAsync(input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdateGroupAdmin(ActiveDirectoryGroupAdminPDto group) {
            return base.Channel.UpdateGroupAdmin(group);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdateGroupAdminAsync(ActiveDirectoryGroupAdminPDto group) {
            return base.Channel.UpdateGroupAdminAsync(group);
        }
    }
}
