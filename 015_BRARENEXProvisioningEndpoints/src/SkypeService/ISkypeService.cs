namespace BRARENEX.Provisioning.Endpoints.SkypeService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SkypeService.ISkypeService")]
    public interface ISkypeService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/CheckConnectivity", ReplyAction="http://tempuri.org/" +
            "ISkypeService/CheckConnectivityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/CheckConnectivity", ReplyAction="http://tempuri.org/" +
            "ISkypeService/CheckConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetRegistrarPools", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetRegistrarPoolsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto GetRegistrarPools(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetRegistrarPools", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetRegistrarPoolsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto> GetRegistrarPoolsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddFederatedSipDomain", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/AddFederatedSipDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddFederatedSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddFederatedSipDomain", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/AddFederatedSipDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddFederatedSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteFederatedSipDomain", ReplyAction="http://tempu" +
            "ri.org/ISkypeService/DeleteFederatedSipDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFederatedSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteFederatedSipDomain", ReplyAction="http://tempu" +
            "ri.org/ISkypeService/DeleteFederatedSipDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFederatedSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetFederatedSipDomains", ReplyAction="http://tempur" +
            "i.org/ISkypeService/GetFederatedSipDomainsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto GetFederatedSipDomains(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetFederatedSipDomains", ReplyAction="http://tempur" +
            "i.org/ISkypeService/GetFederatedSipDomainsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto> GetFederatedSipDomainsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddSipDomain", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/AddSipDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddSipDomain", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/AddSipDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddSimpleUrl", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/AddSimpleUrlResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSimpleUrl(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddSimpleUrl", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/AddSimpleUrlResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSimpleUrlAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/RemoveSimpleUrl", ReplyAction="http://tempuri.org/" +
            "ISkypeService/RemoveSimpleUrlResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveSimpleUrl(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/RemoveSimpleUrl", ReplyAction="http://tempuri.org/" +
            "ISkypeService/RemoveSimpleUrlResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveSimpleUrlAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteSipDomain", ReplyAction="http://tempuri.org/I" +
            "SkypeService/DeleteSipDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSipDomain(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteSipDomain", ReplyAction="http://tempuri.org/I" +
            "SkypeService/DeleteSipDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSipDomainAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUserPolicies", ReplyAction="http://tempuri" +
            ".org/ISkypeService/GetSkypeUserPoliciesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto GetSkypeUserPolicies(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUserPolicies", ReplyAction="http://tempuri" +
            ".org/ISkypeService/GetSkypeUserPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto> GetSkypeUserPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddSkypeUser", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/AddSkypeUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddSkypeUser", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/AddSkypeUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSkypeUserAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserAdvancedSettings", ReplyAction="htt" +
            "p://tempuri.org/ISkypeService/UpdateSkypeUserAdvancedSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserAdvancedSettings", ReplyAction="htt" +
            "p://tempuri.org/ISkypeService/UpdateSkypeUserAdvancedSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteSkypeUser", ReplyAction="http://tempuri.org/" +
            "ISkypeService/DeleteSkypeUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteSkypeUser", ReplyAction="http://tempuri.org/" +
            "ISkypeService/DeleteSkypeUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSkypeUserAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserForwardingSettings", ReplyAction="h" +
            "ttp://tempuri.org/ISkypeService/UpdateSkypeUserForwardingSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserForwardingSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserForwardingSettings", ReplyAction="h" +
            "ttp://tempuri.org/ISkypeService/UpdateSkypeUserForwardingSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserForwardingSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserStatus", ReplyAction="http://tempur" +
            "i.org/ISkypeService/UpdateSkypeUserStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserStatus", ReplyAction="http://tempur" +
            "i.org/ISkypeService/UpdateSkypeUserStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUserAdvancedSettings", ReplyAction="http:/" +
            "/tempuri.org/ISkypeService/GetSkypeUserAdvancedSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto GetSkypeUserAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUserAdvancedSettings", ReplyAction="http:/" +
            "/tempuri.org/ISkypeService/GetSkypeUserAdvancedSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto> GetSkypeUserAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUserForwardingSettings", ReplyAction="http" +
            "://tempuri.org/ISkypeService/GetSkypeUserForwardingSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto GetSkypeUserForwardingSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUserForwardingSettings", ReplyAction="http" +
            "://tempuri.org/ISkypeService/GetSkypeUserForwardingSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto> GetSkypeUserForwardingSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetBulkUserCreationFeasibility", ReplyAction="http" +
            "://tempuri.org/ISkypeService/GetBulkUserCreationFeasibilityResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto GetBulkUserCreationFeasibility(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetBulkUserCreationFeasibility", ReplyAction="http" +
            "://tempuri.org/ISkypeService/GetBulkUserCreationFeasibilityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto> GetBulkUserCreationFeasibilityAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/CreateBulkUsers", ReplyAction="http://tempuri.org/" +
            "ISkypeService/CreateBulkUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto CreateBulkUsers(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/CreateBulkUsers", ReplyAction="http://tempuri.org/" +
            "ISkypeService/CreateBulkUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto> CreateBulkUsersAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto bulkUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddResponseGroup", ReplyAction="http://tempuri.org" +
            "/ISkypeService/AddResponseGroupResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddResponseGroup", ReplyAction="http://tempuri.org" +
            "/ISkypeService/AddResponseGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteResponseGroup", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/DeleteResponseGroupResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteResponseGroup", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/DeleteResponseGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateResponseGroup", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/UpdateResponseGroupResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateResponseGroup", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/UpdateResponseGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetResponseGroup", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetResponseGroupResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto GetResponseGroup(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetResponseGroup", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetResponseGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto> GetResponseGroupAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetApplicationServices", ReplyAction="http://tempu" +
            "ri.org/ISkypeService/GetApplicationServicesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto GetApplicationServices(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetApplicationServices", ReplyAction="http://tempu" +
            "ri.org/ISkypeService/GetApplicationServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto> GetApplicationServicesAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddResponseQueue", ReplyAction="http://tempuri.org" +
            "/ISkypeService/AddResponseQueueResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddResponseQueue", ReplyAction="http://tempuri.org" +
            "/ISkypeService/AddResponseQueueResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteResponseQueue", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/DeleteResponseQueueResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteResponseQueue", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/DeleteResponseQueueResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateResponseQueue", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/UpdateResponseQueueResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateResponseQueue", ReplyAction="http://tempuri.o" +
            "rg/ISkypeService/UpdateResponseQueueResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetResponseQueue", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetResponseQueueResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto GetResponseQueue(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetResponseQueue", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetResponseQueueResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto> GetResponseQueueAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetTimeZones", ReplyAction="http://tempuri.org/ISky" +
            "peService/GetTimeZonesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserForwardingSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserAdvancedSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUserPDto))]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto GetTimeZones(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetTimeZones", ReplyAction="http://tempuri.org/ISky" +
            "peService/GetTimeZonesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto> GetTimeZonesAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto skypeSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/CreateWorkflow", ReplyAction="http://tempuri.org/I" +
            "SkypeService/CreateWorkflowResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateWorkflow(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/CreateWorkflow", ReplyAction="http://tempuri.org/I" +
            "SkypeService/CreateWorkflowResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateWorkflowAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetWorkflowDetails", ReplyAction="http://tempuri.or" +
            "g/ISkypeService/GetWorkflowDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto GetWorkflowDetails(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetWorkflowDetails", ReplyAction="http://tempuri.or" +
            "g/ISkypeService/GetWorkflowDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto> GetWorkflowDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowStatus", ReplyAction="http://tempuri." +
            "org/ISkypeService/UpdateWorkflowStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowStatus", ReplyAction="http://tempuri." +
            "org/ISkypeService/UpdateWorkflowStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowAnonymityStatus", ReplyAction="http:/" +
            "/tempuri.org/ISkypeService/UpdateWorkflowAnonymityStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowAnonymityStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowAnonymityStatus", ReplyAction="http:/" +
            "/tempuri.org/ISkypeService/UpdateWorkflowAnonymityStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowAnonymityStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowFederationStatus", ReplyAction="http" +
            "://tempuri.org/ISkypeService/UpdateWorkflowFederationStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowFederationStatus(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowFederationStatus", ReplyAction="http" +
            "://tempuri.org/ISkypeService/UpdateWorkflowFederationStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowFederationStatusAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserTelephonySettings", ReplyAction="htt" +
            "p://tempuri.org/ISkypeService/UpdateSkypeUserTelephonySettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserTelephonySettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserTelephonySettings", ReplyAction="htt" +
            "p://tempuri.org/ISkypeService/UpdateSkypeUserTelephonySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserTelephonySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserTelephonySettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserPolicySettings", ReplyAction="http:/" +
            "/tempuri.org/ISkypeService/UpdateSkypeUserPolicySettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserPolicySettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserPolicySettings", ReplyAction="http:/" +
            "/tempuri.org/ISkypeService/UpdateSkypeUserPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSkypeUserPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPolicySettingsPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowIvrSettings", ReplyAction="http://temp" +
            "uri.org/ISkypeService/UpdateWorkflowIvrSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowIvrSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowIvrSettings", ReplyAction="http://temp" +
            "uri.org/ISkypeService/UpdateWorkflowIvrSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowIvrSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto workflow);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowGeneralSettings", ReplyAction="http:" +
            "//tempuri.org/ISkypeService/UpdateWorkflowGeneralSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateWorkflowGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateWorkflowGeneralSettings", ReplyAction="http:" +
            "//tempuri.org/ISkypeService/UpdateWorkflowGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateWorkflowGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto workflow);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseQueuePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeCreateWorkflowPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeBulkUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowGeneralSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowIvrSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeFederatedDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPoliciesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeRegistrarPoolListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteWorkflow", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/DeleteWorkflowResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeApplicationServiceListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeTimeZoneListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteWorkflow(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteWorkflow", ReplyAction="http://tempuri.org/ISk" +
            "ypeService/DeleteWorkflowResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteWorkflowAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeWorkflowDeletePDto workflow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSipDomainUsers", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetSipDomainUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto GetSipDomainUsers(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSipDomainUsers", ReplyAction="http://tempuri.org/" +
            "ISkypeService/GetSipDomainUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Skype.SkypeAdvancedUsersListPDto> GetSipDomainUsersAsync(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeSipDomainPDto domain);
    
        // The line URIs (telephone numbers) of the deployment's pool: added, read, given an emergency location,
        // assigned to a user and removed.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AddLineUri", ReplyAction="http://tempuri.org/ISkypeService/AddLineUriResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetLineUri", ReplyAction="http://tempuri.org/ISkypeService/GetLineUriResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto GetLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/DeleteLineUri", ReplyAction="http://tempuri.org/ISkypeService/DeleteLineUriResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/AssignLineUri", ReplyAction="http://tempuri.org/ISkypeService/AssignLineUriResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignLineUri(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/SetLineUriLocation", ReplyAction="http://tempuri.org/ISkypeService/SetLineUriLocationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetLineUriLocation(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto lineUri);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/GetSkypeUser", ReplyAction="http://tempuri.org/ISkypeService/GetSkypeUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto GetSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/MoveSkypeUser", ReplyAction="http://tempuri.org/ISkypeService/MoveSkypeUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveSkypeUser(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISkypeService/UpdateSkypeUserApplicationServices", ReplyAction="http://tempuri.org/ISkypeService/UpdateSkypeUserApplicationServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSkypeUserApplicationServices(BRARENEX.Common.Provisioning.Dtos.Skype.SkypeUserPDto user);
    }
}
