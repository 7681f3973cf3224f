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
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<OrganizationalUnitListPDto> GetChildOUsAsync(ActiveDirectorySettingsPDto settings, string parentOU) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CheckADConnectivity(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CheckADConnectivityAsync(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrganizationUnitDnPDto GetADDomainDN(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<OrganizationUnitDnPDto> GetADDomainDNAsync(ActiveDirectorySettingsPDto exchangeSettingsPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientListPDto GetExchangeOrganizationADUsers(ActiveDirectoryOrganizationPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ExchangeRecipientListPDto> GetExchangeOrganizationADUsersAsync(ActiveDirectoryOrganizationPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientListPDto GetExchangeOrganizationADGroups(ActiveDirectoryOrganizationPDto orgInfo, string listType) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ExchangeRecipientListPDto> GetExchangeOrganizationADGroupsAsync(ActiveDirectoryOrganizationPDto orgInfo, string listType) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DomainControllerListPDto GetDomainControllers(ActiveDirectorySettingsPDto activeDirectorySettingsPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<DomainControllerListPDto> GetDomainControllersAsync(ActiveDirectorySettingsPDto activeDirectorySettingsPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CreateActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CreateActiveDirectoryOrganizationAsync(ActiveDirectoryOrganizationPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdateUserProperties(ActiveDirectoryUserPropertiesPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdateUserPropertiesAsync(ActiveDirectoryUserPropertiesPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserPropertiesPDto GetUserProperties(ActiveDirectoryUserPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUserPropertiesPDto> GetUserPropertiesAsync(ActiveDirectoryUserPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto SetUserPassword(ActiveDirectoryUserPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> SetUserPasswordAsync(ActiveDirectoryUserPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto organization) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteActiveDirectoryOrganizationAsync(ActiveDirectoryOrganizationPDto organization) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CheckOrganizationExists(ActiveDirectoryOrganizationPDto organization) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CheckOrganizationExistsAsync(ActiveDirectoryOrganizationPDto organization) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUsersListPDto GetOrganizationUsers(ActiveDirectoryOrganizationPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUsersListPDto> GetOrganizationUsersAsync(ActiveDirectoryOrganizationPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUsersListPDto GetExistingOrganizationUsers(ExistingUsersPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUsersListPDto> GetExistingOrganizationUsersAsync(ExistingUsersPDto orgInfo) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserPDto CreateActiveDirectoryUser(ActiveDirectoryUserPDto adUser) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUserPDto> CreateActiveDirectoryUserAsync(ActiveDirectoryUserPDto adUser) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteActiveDirectoryUser(ActiveDirectoryUserPDto userPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteActiveDirectoryUserAsync(ActiveDirectoryUserPDto userPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdatePasswordSettings(ActiveDirectoryPasswordPropertiesPDto passwordPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdatePasswordSettingsAsync(ActiveDirectoryPasswordPropertiesPDto passwordPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUsersListPDto GetObjectsByProperty(ActiveDirectorySearchPDto search) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryUsersListPDto> GetObjectsByPropertyAsync(ActiveDirectorySearchPDto search) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryObjectPDto CreateActiveDirectoryObject(ActiveDirectoryObjectPDto adObject) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryObjectPDto> CreateActiveDirectoryObjectAsync(ActiveDirectoryObjectPDto adObject) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteActiveDirectoryObject(ActiveDirectoryObjectPDto userPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteActiveDirectoryObjectAsync(ActiveDirectoryObjectPDto userPDto) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdateGroupMembers(ActiveDirectoryGroupUpdatePDto group) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdateGroupMembersAsync(ActiveDirectoryGroupUpdatePDto group) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DisableUserAccount(ActiveDirectoryUserPDto adUser) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DisableUserAccountAsync(ActiveDirectoryUserPDto adUser) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto EnableUserAccount(ActiveDirectoryUserPDto adUser) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> EnableUserAccountAsync(ActiveDirectoryUserPDto adUser) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryGroupMembersPDto GetGroupMembers(ActiveDirectoryGroupMemberInputPDto input) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ActiveDirectoryGroupMembersPDto> GetGroupMembersAsync(ActiveDirectoryGroupMemberInputPDto input) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto UpdateGroupAdmin(ActiveDirectoryGroupAdminPDto group) {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> UpdateGroupAdminAsync(ActiveDirectoryGroupAdminPDto group) {
            return null;
        }
    }
}
