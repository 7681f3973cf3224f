namespace BRARENEX.Provisioning.Endpoints.MailServerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MailServerService.IMailServerService")]
    public interface IMailServerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CheckMailDomainExists", ReplyAction="http://tempuri.org/IMailServerService/CheckMailDomainExistsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckMailDomainExists(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CheckMailDomainExists", ReplyAction="http://tempuri.org/IMailServerService/CheckMailDomainExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckMailDomainExistsAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateMailDomain", ReplyAction="http://tempuri.org/IMailServerService/CreateMailDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMailDomain(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto mailServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateMailDomain", ReplyAction="http://tempuri.org/IMailServerService/CreateMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto mailServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteMailDomain", ReplyAction="http://tempuri.org/IMailServerService/DeleteMailDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteMailDomain(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteMailDomain", ReplyAction="http://tempuri.org/IMailServerService/DeleteMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetMailDomainSettings", ReplyAction="http://tempuri.org/IMailServerService/GetMailDomainSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto))]
        BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto GetMailDomainSettings(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetMailDomainSettings", ReplyAction="http://tempuri.org/IMailServerService/GetMailDomainSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto> GetMailDomainSettingsAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateUser", ReplyAction="http://tempuri.org/IMailServerService/CreateUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateUser(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateUser", ReplyAction="http://tempuri.org/IMailServerService/CreateUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateUserAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteUser", ReplyAction="http://tempuri.org/IMailServerService/DeleteUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteUser(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteUser", ReplyAction="http://tempuri.org/IMailServerService/DeleteUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteUserAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/SetUserSettings", ReplyAction="http://tempuri.org/IMailServerService/SetUserSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetUserSettings(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/SetUserSettings", ReplyAction="http://tempuri.org/IMailServerService/SetUserSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetUserSettingsAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateMailboxAlias", ReplyAction="http://tempuri.org/IMailServerService/CreateMailboxAliasResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMailboxAlias(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateMailboxAlias", ReplyAction="http://tempuri.org/IMailServerService/CreateMailboxAliasResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMailboxAliasAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteMailboxAlias", ReplyAction="http://tempuri.org/IMailServerService/DeleteMailboxAliasResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteMailboxAlias(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteMailboxAlias", ReplyAction="http://tempuri.org/IMailServerService/DeleteMailboxAliasResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteMailboxAliasAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetMailboxAliases", ReplyAction="http://tempuri.org/IMailServerService/GetMailboxAliasesResponse")]
        BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto GetMailboxAliases(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetMailboxAliases", ReplyAction="http://tempuri.org/IMailServerService/GetMailboxAliasesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto> GetMailboxAliasesAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateList", ReplyAction="http://tempuri.org/IMailServerService/CreateListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateList(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/CreateList", ReplyAction="http://tempuri.org/IMailServerService/CreateListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateListAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteList", ReplyAction="http://tempuri.org/IMailServerService/DeleteListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteList(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/DeleteList", ReplyAction="http://tempuri.org/IMailServerService/DeleteListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteListAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/AddUserToList", ReplyAction="http://tempuri.org/IMailServerService/AddUserToListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserToList(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/AddUserToList", ReplyAction="http://tempuri.org/IMailServerService/AddUserToListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserToListAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/RemoveUserFromList", ReplyAction="http://tempuri.org/IMailServerService/RemoveUserFromListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxAliasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserFromList(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/RemoveUserFromList", ReplyAction="http://tempuri.org/IMailServerService/RemoveUserFromListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserFromListAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetAllLists", ReplyAction="http://tempuri.org/IMailServerService/GetAllListsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto GetAllLists(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetAllLists", ReplyAction="http://tempuri.org/IMailServerService/GetAllListsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListsPDto> GetAllListsAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetListMembers", ReplyAction="http://tempuri.org/IMailServerService/GetListMembersResponse")]
        BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto GetListMembers(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetListMembers", ReplyAction="http://tempuri.org/IMailServerService/GetListMembersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListMembersPDto> GetListMembersAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto distributionList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetUserList", ReplyAction="http://tempuri.org/IMailServerService/GetUserListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto GetUserList(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetUserList", ReplyAction="http://tempuri.org/IMailServerService/GetUserListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.ServerMailBoxesListPDto> GetUserListAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetUserSettings", ReplyAction="http://tempuri.org/IMailServerService/GetUserSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto GetUserSettings(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/GetUserSettings", ReplyAction="http://tempuri.org/IMailServerService/GetUserSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto> GetUserSettingsAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/ListMailDomain", ReplyAction="http://tempuri.org/IMailServerService/ListMailDomainResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MailServer.DistributionListPDto))]
        BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto ListMailDomain(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/ListMailDomain", ReplyAction="http://tempuri.org/IMailServerService/ListMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainListPDto> ListMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.MailServer.MailDomainPDto mailManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/RbxBackupMailServer", ReplyAction="http://tempuri.org/IMailServerService/RbxBackupMailServerResponse")]
        BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupMailServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServerService/RbxBackupMailServer", ReplyAction="http://tempuri.org/IMailServerService/RbxBackupMailServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupMailServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto input);
    }
}
