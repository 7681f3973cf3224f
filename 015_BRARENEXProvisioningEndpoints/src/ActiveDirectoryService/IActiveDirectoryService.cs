namespace BRARENEX.Provisioning.Endpoints.ActiveDirectoryService {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActiveDirectoryService.IActiveDirectoryService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IActiveDirectoryService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetChildOUs", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetChildOUsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto GetChildOUs(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto settings, string parentOU);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetChildOUs", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetChildOUsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto> GetChildOUsAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto settings, string parentOU);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CheckADConnectivity", ReplyAction="http://tempuri.org/IActiveDirectoryService/CheckADConnectivityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckADConnectivity(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto exchangeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CheckADConnectivity", ReplyAction="http://tempuri.org/IActiveDirectoryService/CheckADConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckADConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto exchangeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetADDomainDN", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetADDomainDNResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto GetADDomainDN(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto exchangeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetADDomainDN", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetADDomainDNResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto> GetADDomainDNAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto exchangeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADUsers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADUsersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetExchangeOrganizationADUsers(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADUsers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetExchangeOrganizationADUsersAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADGroups", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADGroupsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetExchangeOrganizationADGroups(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo, string listType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADGroups", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetExchangeOrganizationADGroupsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetExchangeOrganizationADGroupsAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo, string listType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetDomainControllers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetDomainControllersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto GetDomainControllers(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto activeDirectorySettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetDomainControllers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetDomainControllersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto> GetDomainControllersAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto activeDirectorySettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryOrganization", ReplyAction="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryOrganizationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateActiveDirectoryOrganization(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryOrganization", ReplyAction="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryOrganizationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateActiveDirectoryOrganizationAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdateUserProperties", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdateUserPropertiesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserProperties(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdateUserProperties", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdateUserPropertiesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserPropertiesAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetUserProperties", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetUserPropertiesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto GetUserProperties(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetUserProperties", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetUserPropertiesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto> GetUserPropertiesAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/SetUserPassword", ReplyAction="http://tempuri.org/IActiveDirectoryService/SetUserPasswordResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetUserPassword(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/SetUserPassword", ReplyAction="http://tempuri.org/IActiveDirectoryService/SetUserPasswordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryOrganization", ReplyAction="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryOrganizationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteActiveDirectoryOrganization(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto organization);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryOrganization", ReplyAction="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryOrganizationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteActiveDirectoryOrganizationAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto organization);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CheckOrganizationExists", ReplyAction="http://tempuri.org/IActiveDirectoryService/CheckOrganizationExistsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckOrganizationExists(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto organization);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CheckOrganizationExists", ReplyAction="http://tempuri.org/IActiveDirectoryService/CheckOrganizationExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckOrganizationExistsAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto organization);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetOrganizationUsers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetOrganizationUsersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto GetOrganizationUsers(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetOrganizationUsers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetOrganizationUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto> GetOrganizationUsersAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetExistingOrganizationUsers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetExistingOrganizationUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto GetExistingOrganizationUsers(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetExistingOrganizationUsers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetExistingOrganizationUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto> GetExistingOrganizationUsersAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto orgInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryUser", ReplyAction="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto CreateActiveDirectoryUser(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryUser", ReplyAction="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto> CreateActiveDirectoryUserAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryUser", ReplyAction="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteActiveDirectoryUser(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto userPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryUser", ReplyAction="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteActiveDirectoryUserAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto userPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdatePasswordSettings", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdatePasswordSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePasswordSettings(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto passwordPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdatePasswordSettings", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdatePasswordSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePasswordSettingsAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryPasswordPropertiesPDto passwordPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetObjectsByProperty", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetObjectsByPropertyResponse")]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto GetObjectsByProperty(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetObjectsByProperty", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetObjectsByPropertyResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto> GetObjectsByPropertyAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySearchPDto search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryObject", ReplyAction="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryObjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto CreateActiveDirectoryObject(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto adObject);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryObject", ReplyAction="http://tempuri.org/IActiveDirectoryService/CreateActiveDirectoryObjectResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto> CreateActiveDirectoryObjectAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto adObject);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryObject", ReplyAction="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryObjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteActiveDirectoryObject(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto userPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryObject", ReplyAction="http://tempuri.org/IActiveDirectoryService/DeleteActiveDirectoryObjectResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteActiveDirectoryObjectAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryObjectPDto userPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdateGroupMembers", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdateGroupMembersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateGroupMembers(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdateGroupMembers", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdateGroupMembersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateGroupMembersAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupUpdatePDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DisableUserAccount", ReplyAction="http://tempuri.org/IActiveDirectoryService/DisableUserAccountResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DisableUserAccount(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/DisableUserAccount", ReplyAction="http://tempuri.org/IActiveDirectoryService/DisableUserAccountResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DisableUserAccountAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/EnableUserAccount", ReplyAction="http://tempuri.org/IActiveDirectoryService/EnableUserAccountResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPropertiesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto EnableUserAccount(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/EnableUserAccount", ReplyAction="http://tempuri.org/IActiveDirectoryService/EnableUserAccountResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EnableUserAccountAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUserPDto adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetGroupMembers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetGroupMembersResponse")]
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto GetGroupMembers(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/GetGroupMembers", ReplyAction="http://tempuri.org/IActiveDirectoryService/GetGroupMembersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto> GetGroupMembersAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdateGroupAdmin", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdateGroupAdminResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ExistingUsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationUnitDnPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.OrganizationalUnitListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupMemberInputPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateGroupAdmin(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActiveDirectoryService/UpdateGroupAdmin", ReplyAction="http://tempuri.org/IActiveDirectoryService/UpdateGroupAdminResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateGroupAdminAsync(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryGroupAdminPDto group);
    }
}
