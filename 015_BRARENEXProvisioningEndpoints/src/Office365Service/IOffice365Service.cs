namespace BRARENEX.Provisioning.Endpoints.Office365Service
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Office365;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="Office365Service.IOffice365Service")]
    public interface IOffice365Service
    {
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetBroadcastMeetingPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetBroadcastMeetingPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetBroadcastMeetingPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetBroadcastMeetingPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetBroadcastMeetingPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetOnlineDialOutPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetOnlineDialOutPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetOnlineDialOutPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetOnlineDialOutPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetOnlineDialOutPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSkypeOnlineUserPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetSkypeOnlineUserPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSkypeOnlineUserPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetSkypeOnlineUserPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto> GetSkypeOnlineUserPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateExchangeMigrationEndpoint", ReplyAction="http://tempuri.org/IOffice365Service/CreateExchangeMigrationEndpointResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateExchangeMigrationEndpoint(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMigrationEndpointPDto endpointInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateExchangeMigrationEndpoint", ReplyAction="http://tempuri.org/IOffice365Service/CreateExchangeMigrationEndpointResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateExchangeMigrationEndpointAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMigrationEndpointPDto endpointInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/CreateMigrationBatchResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.NewMigrationBatchPDto endpointInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/CreateMigrationBatchResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.NewMigrationBatchPDto endpointInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMigrationBatches", ReplyAction="http://tempuri.org/IOffice365Service/GetMigrationBatchesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto GetMigrationBatches(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string endpointName);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMigrationBatches", ReplyAction="http://tempuri.org/IOffice365Service/GetMigrationBatchesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto> GetMigrationBatchesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string endpointName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/StartMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/StartMigrationBatchResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto StartMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/StartMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/StartMigrationBatchResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StartMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CompleteMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/CompleteMigrationBatchResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CompleteMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CompleteMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/CompleteMigrationBatchResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CompleteMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMigrationBatchResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMigrationBatch", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMigrationBatchResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMigrationUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetMigrationUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto GetMigrationUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMigrationUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetMigrationUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto> GetMigrationUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMigrationUser", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMigrationUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMigrationUser(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string migrationUser);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMigrationUser", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMigrationUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMigrationUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string migrationUser);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMigrationBatchDetail", ReplyAction="http://tempuri.org/IOffice365Service/GetMigrationBatchDetailResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto GetMigrationBatchDetail(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMigrationBatchDetail", ReplyAction="http://tempuri.org/IOffice365Service/GetMigrationBatchDetailResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto> GetMigrationBatchDetailAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListsSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetListsSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListsSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListsSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetListsSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddListSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddListSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddListSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddListSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetListSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto GetListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetListSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateContact", ReplyAction="http://tempuri.org/IOffice365Service/CreateContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateContact", ReplyAction="http://tempuri.org/IOffice365Service/CreateContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteContact", ReplyAction="http://tempuri.org/IOffice365Service/DeleteContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteContact", ReplyAction="http://tempuri.org/IOffice365Service/DeleteContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DisableContact", ReplyAction="http://tempuri.org/IOffice365Service/DisableContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DisableContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DisableContact", ReplyAction="http://tempuri.org/IOffice365Service/DisableContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DisableContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateContactAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateContactAdvancedSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateContactAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateContactAdvancedSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetContactAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetContactAdvancedSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetContactAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetContactAdvancedSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateContactGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateContactGeneralSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateContactGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateContactGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetContactGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetContactGeneralSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto GetContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetContactGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetContactGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto> GetContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddContactAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddContactAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddContactAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddContactAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveContactAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveContactAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveContactAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveContactAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailContactAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetMailContactAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetMailContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailContactAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetMailContactAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetMailContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddContactRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddContactRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddContactRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddContactRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveContactRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveContactRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveContactRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveContactRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailContactRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetMailContactRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetMailContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailContactRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetMailContactRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetMailContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetContactEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetContactEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetContactEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetContactEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetContactEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetContactEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddContactEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddContactEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddContactEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddContactEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveContactEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/RemoveContactEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveContactEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/RemoveContactEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetContactPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetContactPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetContactPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetContactPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetContactPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetContactPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/CreateResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/CreateResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CheckPublicFolderExists", ReplyAction="http://tempuri.org/IOffice365Service/CheckPublicFolderExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckPublicFolderExists(BRARENEX.Common.Provisioning.Dtos.Office365.OrganizationalUnitPDto orgUnitPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CheckPublicFolderExists", ReplyAction="http://tempuri.org/IOffice365Service/CheckPublicFolderExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckPublicFolderExistsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.OrganizationalUnitPDto orgUnitPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxList", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxListResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto GetResourceMailboxList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeOrganizationPDto exgOrgPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxList", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto> GetResourceMailboxListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeOrganizationPDto exgOrgPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/AddDelegatesForResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/AddDelegatesForResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/GetDelegatesForResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ResourceDelegateListPDto GetDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/GetDelegatesForResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/RemoveDelegatesForResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IOffice365Service/RemoveDelegatesForResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddResourceMailboxBookInPolicyRequest", ReplyAction="http://tempuri.org/IOffice365Service/AddResourceMailboxBookInPolicyRequestResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxBookInPolicyRequest(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddResourceMailboxBookInPolicyRequest", ReplyAction="http://tempuri.org/IOffice365Service/AddResourceMailboxBookInPolicyRequestResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxBookInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxBookInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveResourceMailboxBookInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveResourceMailboxBookInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddResourceMailboxRequestInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddResourceMailboxRequestInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxRequestInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxRequestInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveResourceMailboxRequestInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveResourceMailboxRequestInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddResourceMailboxOutPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddResourceMailboxOutPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxOutPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMailboxOutPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveResourceMailboxOutPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveResourceMailboxOutPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateResourceMaiboxPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateResourceMaiboxPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMaiboxPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IOffice365Service/GetResourceMaiboxPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreatePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/CreatePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreatePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/CreatePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreatePublicFolderEx", ReplyAction="http://tempuri.org/IOffice365Service/CreatePublicFolderExResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderEx(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreatePublicFolderEx", ReplyAction="http://tempuri.org/IOffice365Service/CreatePublicFolderExResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderExAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeletePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/DeletePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeletePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/DeletePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemovePublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemovePublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemovePublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemovePublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFUsersListPDto GetPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderClientPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFUsersListPDto> GetPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/MailEnablePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/MailEnablePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MailEnablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/MailEnablePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/MailEnablePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailEnablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/MailDisablePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/MailDisablePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MailDisablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/MailDisablePublicFolder", ReplyAction="http://tempuri.org/IOffice365Service/MailDisablePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailDisablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPFEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/GetPFEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressPDto GetPFEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPFEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/GetPFEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressPDto> GetPFEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPFType", ReplyAction="http://tempuri.org/IOffice365Service/GetPFTypeResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFolderPDto GetPFType(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPFType", ReplyAction="http://tempuri.org/IOffice365Service/GetPFTypeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFolderPDto> GetPFTypeAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFoldersQuota", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFoldersQuotaResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFoldersListPDto GetPublicFoldersQuota(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFoldersQuota", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFoldersQuotaResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderMailSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderMailSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderMailSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderMailSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderMailSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderMailSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderMailSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderMailSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetPublicFolderEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeletePublicFolderEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/DeletePublicFolderEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeletePublicFolderEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/DeletePublicFolderEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetPublicFolderPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetPublicFolderPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetPublicFolderPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetPublicFolderPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemovePublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemovePublicFolderAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemovePublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemovePublicFolderAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddPublicFolderRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemovePublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemovePublicFolderRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemovePublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemovePublicFolderRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderForwardingAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.PfForwardingListPDto GetPublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderForwardingAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PfForwardingListPDto> GetPublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderForwardingAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxForwardingPDto forwardingInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePublicFolderForwardingAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxForwardingPDto forwardingInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreatePublicFolderMailbox", ReplyAction="http://tempuri.org/IOffice365Service/CreatePublicFolderMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreatePublicFolderMailbox", ReplyAction="http://tempuri.org/IOffice365Service/CreatePublicFolderMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeletePublicFolderMailbox", ReplyAction="http://tempuri.org/IOffice365Service/DeletePublicFolderMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeletePublicFolderMailbox", ReplyAction="http://tempuri.org/IOffice365Service/DeletePublicFolderMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPFMailboxSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetPFMailboxSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPFMailboxSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetPFMailboxSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePFMailboxSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePFMailboxSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdatePFMailboxSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdatePFMailboxSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxes", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderMailboxes(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxes", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderMailboxesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxesEx", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxesExResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderMailboxesEx(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxesEx", ReplyAction="http://tempuri.org/IOffice365Service/GetPublicFolderMailboxesExResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderMailboxesExAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointWebTemplates", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointWebTemplatesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplateListPDto GetSharePointWebTemplates(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplatePDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointWebTemplates", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointWebTemplatesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplateListPDto> GetSharePointWebTemplatesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplatePDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointTenantDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointTenantDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineTenantDetailsPDto GetSharePointTenantDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointTenantDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointTenantDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineTenantDetailsPDto> GetSharePointTenantDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateSharePointSite", ReplyAction="http://tempuri.org/IOffice365Service/CreateSharePointSiteResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointSite(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateSharePointSite", ReplyAction="http://tempuri.org/IOffice365Service/CreateSharePointSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateSharePointSite", ReplyAction="http://tempuri.org/IOffice365Service/UpdateSharePointSiteResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointSite(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateSharePointSite", ReplyAction="http://tempuri.org/IOffice365Service/UpdateSharePointSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteSharePointSite", ReplyAction="http://tempuri.org/IOffice365Service/DeleteSharePointSiteResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointSite(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteSharePointSite", ReplyAction="http://tempuri.org/IOffice365Service/DeleteSharePointSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointSiteDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointSiteDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteDetails GetSharePointSiteDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointSiteDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointSiteDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteDetails> GetSharePointSiteDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointOnlineSites", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointOnlineSitesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteListPDto GetSharePointOnlineSites(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointOnlineSites", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointOnlineSitesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteListPDto> GetSharePointOnlineSitesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointOnlineSiteRoles", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointOnlineSiteRolesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto GetSharePointOnlineSiteRoles(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointOnlineSiteRoles", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointOnlineSiteRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto> GetSharePointOnlineSiteRolesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateSharePointGroup", ReplyAction="http://tempuri.org/IOffice365Service/CreateSharePointGroupResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointGroup(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateSharePointGroup", ReplyAction="http://tempuri.org/IOffice365Service/CreateSharePointGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointGroupAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteSharePointGroup", ReplyAction="http://tempuri.org/IOffice365Service/DeleteSharePointGroupResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointGroup(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteSharePointGroup", ReplyAction="http://tempuri.org/IOffice365Service/DeleteSharePointGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointGroupAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateSharePointGroupUsers", ReplyAction="http://tempuri.org/IOffice365Service/UpdateSharePointGroupUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupUsersPDto group);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateSharePointGroupUsers", ReplyAction="http://tempuri.org/IOffice365Service/UpdateSharePointGroupUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupUsersPDto group);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CheckConnectivity", ReplyAction="http://tempuri.org/IOffice365Service/CheckConnectivityResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CheckConnectivity", ReplyAction="http://tempuri.org/IOffice365Service/CheckConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllCustomers", ReplyAction="http://tempuri.org/IOffice365Service/GetAllCustomersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationListPDto GetAllCustomers(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllCustomers", ReplyAction="http://tempuri.org/IOffice365Service/GetAllCustomersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationListPDto> GetAllCustomersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddOffice365Organization", ReplyAction="http://tempuri.org/IOffice365Service/AddOffice365OrganizationResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto AddOffice365Organization(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto organization);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddOffice365Organization", ReplyAction="http://tempuri.org/IOffice365Service/AddOffice365OrganizationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto> AddOffice365OrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto organization);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteOffice365Organization", ReplyAction="http://tempuri.org/IOffice365Service/DeleteOffice365OrganizationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteOffice365Organization(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteOrganizationPDto organization);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteOffice365Organization", ReplyAction="http://tempuri.org/IOffice365Service/DeleteOffice365OrganizationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteOffice365OrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteOrganizationPDto organization);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddOrganizationSubscription", ReplyAction="http://tempuri.org/IOffice365Service/AddOrganizationSubscriptionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto AddOrganizationSubscription(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto offers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddOrganizationSubscription", ReplyAction="http://tempuri.org/IOffice365Service/AddOrganizationSubscriptionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto> AddOrganizationSubscriptionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto offers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscription", ReplyAction="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscriptionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto UpdateOrganizationSubscription(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto subscription);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscription", ReplyAction="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscriptionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto> UpdateOrganizationSubscriptionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto subscription);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscriptionStatus", ReplyAction="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscriptionStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto UpdateOrganizationSubscriptionStatus(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto subscription);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscriptionStatus", ReplyAction="http://tempuri.org/IOffice365Service/UpdateOrganizationSubscriptionStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto> UpdateOrganizationSubscriptionStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto subscription);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserAccount", ReplyAction="http://tempuri.org/IOffice365Service/AddUserAccountResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto AddUserAccount(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto user);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserAccount", ReplyAction="http://tempuri.org/IOffice365Service/AddUserAccountResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto> AddUserAccountAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto user);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteUserAccount", ReplyAction="http://tempuri.org/IOffice365Service/DeleteUserAccountResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto DeleteUserAccount(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto user);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteUserAccount", ReplyAction="http://tempuri.org/IOffice365Service/DeleteUserAccountResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto> DeleteUserAccountAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto user);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserAccountLicenses", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserAccountLicensesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto UpdateUserAccountLicenses(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto licenses);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserAccountLicenses", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserAccountLicensesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto> UpdateUserAccountLicensesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto licenses);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetOffers", ReplyAction="http://tempuri.org/IOffice365Service/GetOffersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365OffersPDto GetOffers(BRARENEX.Common.Provisioning.Dtos.Office365.Office365GetOfferPDto category);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetOffers", ReplyAction="http://tempuri.org/IOffice365Service/GetOffersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OffersPDto> GetOffersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365GetOfferPDto category);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetRelationshipRequestUrl", ReplyAction="http://tempuri.org/IOffice365Service/GetRelationshipRequestUrlResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.RelationshipRequestUrlPDto GetRelationshipRequestUrl(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetRelationshipRequestUrl", ReplyAction="http://tempuri.org/IOffice365Service/GetRelationshipRequestUrlResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.RelationshipRequestUrlPDto> GetRelationshipRequestUrlAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/ChangeUserAccountPassword", ReplyAction="http://tempuri.org/IOffice365Service/ChangeUserAccountPasswordResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserAccountPassword(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPasswordPDto user);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/ChangeUserAccountPassword", ReplyAction="http://tempuri.org/IOffice365Service/ChangeUserAccountPasswordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserAccountPasswordAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPasswordPDto user);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetCustomerDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetCustomerDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto GetCustomerDetails(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetCustomerDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetCustomerDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto> GetCustomerDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountListPDto GetUsers(BRARENEX.Common.Provisioning.Dtos.Office365.Office365TenantSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountListPDto> GetUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365TenantSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPartners", ReplyAction="http://tempuri.org/IOffice365Service/GetPartnersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerListPDto GetPartners(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPartners", ReplyAction="http://tempuri.org/IOffice365Service/GetPartnersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerListPDto> GetPartnersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPartnerByMpnId", ReplyAction="http://tempuri.org/IOffice365Service/GetPartnerByMpnIdResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile GetPartnerByMpnId(BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile partner);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetPartnerByMpnId", ReplyAction="http://tempuri.org/IOffice365Service/GetPartnerByMpnIdResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile> GetPartnerByMpnIdAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile partner);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddOrganizationMailDomain", ReplyAction="http://tempuri.org/IOffice365Service/AddOrganizationMailDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddOrganizationMailDomain", ReplyAction="http://tempuri.org/IOffice365Service/AddOrganizationMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteOrganizationMailDomain", ReplyAction="http://tempuri.org/IOffice365Service/DeleteOrganizationMailDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteOrganizationMailDomain", ReplyAction="http://tempuri.org/IOffice365Service/DeleteOrganizationMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/ConfirmMailDomain", ReplyAction="http://tempuri.org/IOffice365Service/ConfirmMailDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ConfirmMailDomain(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/ConfirmMailDomain", ReplyAction="http://tempuri.org/IOffice365Service/ConfirmMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ConfirmMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CheckMailDomainExists", ReplyAction="http://tempuri.org/IOffice365Service/CheckMailDomainExistsResponse")]
        StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CheckMailDomainExists", ReplyAction="http://tempuri.org/IOffice365Service/CheckMailDomainExistsResponse")]
        Task<StatusPDto> CheckMailDomainExistsAsync(ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetMailDomainsResponse")]
        ExchangeMailDomainListPDto GetMailDomains(ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetMailDomainsResponse")]
        Task<ExchangeMailDomainListPDto> GetMailDomainsAsync(ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomainsResponse")]
        ExchangeMailDomainListPDto GetUnverifiedMailDomains(ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomainsResponse")]
        Task<ExchangeMailDomainListPDto> GetUnverifiedMailDomainsAsync(ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomainDnsRecord", ReplyAction="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomainDnsRecordResponse")]
        ExchangeMailDomainPDto GetUnverifiedMailDomainDnsRecord(ExchangeMailDomainPDto mailDomainPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomainDnsRecord", ReplyAction="http://tempuri.org/IOffice365Service/GetUnverifiedMailDomainDnsRecordResponse")]
        Task<ExchangeMailDomainPDto> GetUnverifiedMailDomainDnsRecordAsync(ExchangeMailDomainPDto mailDomainPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailboxGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetMailboxGeneralSettingsResponse")]
        ExchGeneralPropertiesPDto GetMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailboxGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetMailboxGeneralSettingsResponse")]
        Task<ExchGeneralPropertiesPDto> GetMailboxGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateMailboxGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateMailboxGeneralSettingsResponse")]
        StatusPDto UpdateMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateMailboxGeneralSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateMailboxGeneralSettingsResponse")]
        Task<StatusPDto> UpdateMailboxGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailboxAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetMailboxAdvancedSettingsResponse")]
        ExchAdvancePropertiesPDto GetMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailboxAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetMailboxAdvancedSettingsResponse")]
        Task<ExchAdvancePropertiesPDto> GetMailboxAdvancedSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateMailboxAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateMailboxAdvancedSettingsResponse")]
        StatusPDto UpdateMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateMailboxAdvancedSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateMailboxAdvancedSettingsResponse")]
        Task<StatusPDto> UpdateMailboxAdvancedSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateArchiveMailbox", ReplyAction="http://tempuri.org/IOffice365Service/CreateArchiveMailboxResponse")]
        StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateArchiveMailbox", ReplyAction="http://tempuri.org/IOffice365Service/CreateArchiveMailboxResponse")]
        Task<StatusPDto> CreateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateArchiveMailbox", ReplyAction="http://tempuri.org/IOffice365Service/UpdateArchiveMailboxResponse")]
        StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateArchiveMailbox", ReplyAction="http://tempuri.org/IOffice365Service/UpdateArchiveMailboxResponse")]
        Task<StatusPDto> UpdateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetArchiveMailboxSetting", ReplyAction="http://tempuri.org/IOffice365Service/GetArchiveMailboxSettingResponse")]
        ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetArchiveMailboxSetting", ReplyAction="http://tempuri.org/IOffice365Service/GetArchiveMailboxSettingResponse")]
        Task<ExchangeArchiveMailboxListPDto> GetArchiveMailboxSettingAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetUserEmailAddressesResponse")]
        EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetUserEmailAddressesResponse")]
        Task<EmailAddressListPDto> GetUserEmailAddressesAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddUserEmailAddressResponse")]
        StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddUserEmailAddressResponse")]
        Task<StatusPDto> AddUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteUserEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/DeleteUserEmailAddressResponse")]
        StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteUserEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/DeleteUserEmailAddressResponse")]
        Task<StatusPDto> DeleteUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetPrimaryEmailAddressResponse")]
        StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetPrimaryEmailAddressResponse")]
        Task<StatusPDto> SetPrimaryEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/ChangeUserPassword", ReplyAction="http://tempuri.org/IOffice365Service/ChangeUserPasswordResponse")]
        StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/ChangeUserPassword", ReplyAction="http://tempuri.org/IOffice365Service/ChangeUserPasswordResponse")]
        Task<StatusPDto> ChangeUserPasswordAsync(ExchangeMailboxPasswordPDto userMailboxPasswordPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetUserSendOnBehalfUsersResponse")]
        ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetUserSendOnBehalfUsersResponse")]
        Task<ExchangeRecipientListPDto> GetUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddUserSendOnBehalfUsersResponse")]
        StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/AddUserSendOnBehalfUsersResponse")]
        Task<StatusPDto> AddUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserSendOnBehalfUsersResponse")]
        StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserSendOnBehalfUsersResponse")]
        Task<StatusPDto> RemoveUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetUserAcceptedSendersResponse")]
        ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetUserAcceptedSendersResponse")]
        Task<ExchangeRecipientListPDto> GetUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddUserAcceptedSendersResponse")]
        StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddUserAcceptedSendersResponse")]
        Task<StatusPDto> AddUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserAcceptedSendersResponse")]
        StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserAcceptedSendersResponse")]
        Task<StatusPDto> RemoveUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetUserRejectedSendersResponse")]
        ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetUserRejectedSendersResponse")]
        Task<ExchangeRecipientListPDto> GetUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddUserRejectedSendersResponse")]
        StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddUserRejectedSendersResponse")]
        Task<StatusPDto> AddUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserRejectedSendersResponse")]
        StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserRejectedSendersResponse")]
        Task<StatusPDto> RemoveUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserFullAccessPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetUserFullAccessPermissionResponse")]
        ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserFullAccessPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetUserFullAccessPermissionResponse")]
        Task<ExchangePermissionUserListPDto> GetUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserFullAccessPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddUserFullAccessPermissionResponse")]
        StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserFullAccessPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddUserFullAccessPermissionResponse")]
        Task<StatusPDto> AddUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserFullAccessPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserFullAccessPermissionResponse")]
        StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserFullAccessPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserFullAccessPermissionResponse")]
        Task<StatusPDto> RemoveUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddUserSendAsPermissionResponse")]
        StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddUserSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/AddUserSendAsPermissionResponse")]
        Task<StatusPDto> AddUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserSendAsPermissionResponse")]
        StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveUserSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/RemoveUserSendAsPermissionResponse")]
        Task<StatusPDto> RemoveUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetUserSendAsPermissionResponse")]
        ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserSendAsPermission", ReplyAction="http://tempuri.org/IOffice365Service/GetUserSendAsPermissionResponse")]
        Task<ExchangePermissionUserListPDto> GetUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserForwardingAddress", ReplyAction="http://tempuri.org/IOffice365Service/GetUserForwardingAddressResponse")]
        ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserForwardingAddress", ReplyAction="http://tempuri.org/IOffice365Service/GetUserForwardingAddressResponse")]
        Task<ExchangeMailboxForwardingPDto> GetUserForwardingAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserForwardingAddress", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserForwardingAddressResponse")]
        StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserForwardingAddress", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserForwardingAddressResponse")]
        Task<StatusPDto> UpdateUserForwardingAddressAsync(ExchangeMailboxForwardingPDto forwardingInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserStatistics", ReplyAction="http://tempuri.org/IOffice365Service/GetUserStatisticsResponse")]
        ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserStatistics", ReplyAction="http://tempuri.org/IOffice365Service/GetUserStatisticsResponse")]
        Task<ExchangeMailboxStatsPDto> GetUserStatisticsAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetMailboxLitigationHoldSettingsResponse")]
        LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetMailboxLitigationHoldSettingsResponse")]
        Task<LitigationHoldSettingsPDto> GetMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateMailboxLitigationHoldSettingsResponse")]
        StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateMailboxLitigationHoldSettingsResponse")]
        Task<StatusPDto> UpdateMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteUser", ReplyAction="http://tempuri.org/IOffice365Service/DeleteUserResponse")]
        StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteUser", ReplyAction="http://tempuri.org/IOffice365Service/DeleteUserResponse")]
        Task<StatusPDto> DeleteUserAsync(ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllListsOfUser", ReplyAction="http://tempuri.org/IOffice365Service/GetAllListsOfUserResponse")]
        ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllListsOfUser", ReplyAction="http://tempuri.org/IOffice365Service/GetAllListsOfUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetAllListsOfUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserActiveSyncSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserActiveSyncSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsPDto asSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserActiveSyncSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserActiveSyncSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsPDto asSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllActiveSyncPoliciesSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetAllActiveSyncPoliciesSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllActiveSyncPoliciesSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetAllActiveSyncPoliciesSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyListPDto> GetAllActiveSyncPoliciesSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserActiveSyncSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetUserActiveSyncSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserActiveSyncSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetUserActiveSyncSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto> GetUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetActiveSyncPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetActiveSyncPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto GetActiveSyncPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetActiveSyncPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetActiveSyncPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto> GetActiveSyncPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetActiveSyncPolicySettings", ReplyAction="http://tempuri.org/IOffice365Service/GetActiveSyncPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyPDto GetActiveSyncPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicySettingPDto activeSyncPolicySto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetActiveSyncPolicySettings", ReplyAction="http://tempuri.org/IOffice365Service/GetActiveSyncPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyPDto> GetActiveSyncPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicySettingPDto activeSyncPolicySto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateList", ReplyAction="http://tempuri.org/IOffice365Service/CreateListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateList", ReplyAction="http://tempuri.org/IOffice365Service/CreateListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveList", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveList", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddMemberToList", ReplyAction="http://tempuri.org/IOffice365Service/AddMemberToListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddMemberToList", ReplyAction="http://tempuri.org/IOffice365Service/AddMemberToListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddMemberToListBulk", ReplyAction="http://tempuri.org/IOffice365Service/AddMemberToListBulkResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToListBulk(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddMemberToListBulk", ReplyAction="http://tempuri.org/IOffice365Service/AddMemberToListBulkResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMemberFromList", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMemberFromListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMemberFromList", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMemberFromListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllLists", ReplyAction="http://tempuri.org/IOffice365Service/GetAllListsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeDistributionGroupListPDto GetAllLists(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllLists", ReplyAction="http://tempuri.org/IOffice365Service/GetAllListsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeDistributionGroupListPDto> GetAllListsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMemberFromListBulk", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMemberFromListBulkResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromListBulk(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveMemberFromListBulk", ReplyAction="http://tempuri.org/IOffice365Service/RemoveMemberFromListBulkResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListMembers", ReplyAction="http://tempuri.org/IOffice365Service/GetListMembersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto GetListMembers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListMembers", ReplyAction="http://tempuri.org/IOffice365Service/GetListMembersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto> GetListMembersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateListSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateListSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateListSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateListSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetListSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetListSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListSettings", ReplyAction="http://tempuri.org/IOffice365Service/GetListSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/IsUserMemberOfGroup", ReplyAction="http://tempuri.org/IOffice365Service/IsUserMemberOfGroupResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto IsUserMemberOfGroup(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/IsUserMemberOfGroup", ReplyAction="http://tempuri.org/IOffice365Service/IsUserMemberOfGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> IsUserMemberOfGroupAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateListAdministrator", ReplyAction="http://tempuri.org/IOffice365Service/UpdateListAdministratorResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListAdministrator(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateListAdministrator", ReplyAction="http://tempuri.org/IOffice365Service/UpdateListAdministratorResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListAdministratorAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetListEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetListEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListEmailAddresses", ReplyAction="http://tempuri.org/IOffice365Service/GetListEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetListEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddListEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/AddListEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteListEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/DeleteListEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteListEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/DeleteListEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetListPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetListPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetListPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/SetListPrimaryEmailAddress", ReplyAction="http://tempuri.org/IOffice365Service/SetListPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetListPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetListAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetListAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddListAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddListAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListAcceptedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetListRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetListRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/GetListRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddListRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddListRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/AddListRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveListRejectedSenders", ReplyAction="http://tempuri.org/IOffice365Service/RemoveListRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateSharePointGroupRoles", ReplyAction="http://tempuri.org/IOffice365Service/UpdateSharePointGroupRolesResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupRolesPDto group);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateSharePointGroupRoles", ReplyAction="http://tempuri.org/IOffice365Service/UpdateSharePointGroupRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupRolesPDto group);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointGroupRoles", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointGroupRolesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto GetSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointGroupRoles", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointGroupRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto> GetSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateSharePointUser", ReplyAction="http://tempuri.org/IOffice365Service/CreateSharePointUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointUser(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/CreateSharePointUser", ReplyAction="http://tempuri.org/IOffice365Service/CreateSharePointUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteSharePointUser", ReplyAction="http://tempuri.org/IOffice365Service/DeleteSharePointUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointUser(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/DeleteSharePointUser", ReplyAction="http://tempuri.org/IOffice365Service/DeleteSharePointUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointUserDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointUserDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto GetSharePointUserDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointUserDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointUserDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto> GetSharePointUserDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto user);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointSiteUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointSiteUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto GetSharePointSiteUsers(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointSiteUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointSiteUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto> GetSharePointSiteUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointSiteGroups", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointSiteGroupsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupListPDto GetSharePointSiteGroups(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointSiteGroups", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointSiteGroupsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupListPDto> GetSharePointSiteGroupsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointGroupUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointGroupUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto GetSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSharePointGroupUsers", ReplyAction="http://tempuri.org/IOffice365Service/GetSharePointGroupUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserListPDto> GetSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSkypeTenantDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSkypeTenantDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineTenantDetailsPDto GetSkypeTenantDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSkypeTenantDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSkypeTenantDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineTenantDetailsPDto> GetSkypeTenantDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateTenantPrivacyConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/UpdateTenantPrivacyConfigurationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateTenantPrivacyConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateTenantPrivacyConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/UpdateTenantPrivacyConfigurationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateTenantPrivacyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateTenantMeetingConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/UpdateTenantMeetingConfigurationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateTenantMeetingConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateTenantMeetingConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/UpdateTenantMeetingConfigurationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateTenantMeetingConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateTenantPushNotificationServiceStatus", ReplyAction="http://tempuri.org/IOffice365Service/UpdateTenantPushNotificationServiceStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateTenantPushNotificationServiceStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateTenantPushNotificationServiceStatus", ReplyAction="http://tempuri.org/IOffice365Service/UpdateTenantPushNotificationServiceStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateTenantPushNotificationServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetTenantPrivacyConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/GetTenantPrivacyConfigurationResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto GetTenantPrivacyConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetTenantPrivacyConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/GetTenantPrivacyConfigurationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePrivacyConfigPDto> GetTenantPrivacyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetTenantMeetingConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/GetTenantMeetingConfigurationResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto GetTenantMeetingConfiguration(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetTenantMeetingConfiguration", ReplyAction="http://tempuri.org/IOffice365Service/GetTenantMeetingConfigurationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineMeetingConfigPDto> GetTenantMeetingConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetTenantPushNotificationServiceStatus", ReplyAction="http://tempuri.org/IOffice365Service/GetTenantPushNotificationServiceStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto GetTenantPushNotificationServiceStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetTenantPushNotificationServiceStatus", ReplyAction="http://tempuri.org/IOffice365Service/GetTenantPushNotificationServiceStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePushNotificationConfigPDto> GetTenantPushNotificationServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserAudioVideoStatus", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserAudioVideoStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserAudioVideoStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateUserAudioVideoStatus", ReplyAction="http://tempuri.org/IOffice365Service/UpdateUserAudioVideoStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserAudioVideoStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserAudioVideoStatus", ReplyAction="http://tempuri.org/IOffice365Service/GetUserAudioVideoStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto GetUserAudioVideoStatus(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetUserAudioVideoStatus", ReplyAction="http://tempuri.org/IOffice365Service/GetUserAudioVideoStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto> GetUserAudioVideoStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserAudioVideoSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSkypeUserDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSkypeUserDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserDetailsPDto GetSkypeUserDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetSkypeUserDetails", ReplyAction="http://tempuri.org/IOffice365Service/GetSkypeUserDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserDetailsPDto> GetSkypeUserDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddAllowedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/AddAllowedFederatedDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddAllowedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddAllowedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/AddAllowedFederatedDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddAllowedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddBlockedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/AddBlockedFederatedDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddBlockedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AddBlockedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/AddBlockedFederatedDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddBlockedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllowedFederatedDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetAllowedFederatedDomainsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto GetAllowedFederatedDomains(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetAllowedFederatedDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetAllowedFederatedDomainsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto> GetAllowedFederatedDomainsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetBlockedFederatedDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetBlockedFederatedDomainsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto GetBlockedFederatedDomains(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetBlockedFederatedDomains", ReplyAction="http://tempuri.org/IOffice365Service/GetBlockedFederatedDomainsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainListPDto> GetBlockedFederatedDomainsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveBlockedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/RemoveBlockedFederatedDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveBlockedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveBlockedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/RemoveBlockedFederatedDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveBlockedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveAllowedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/RemoveAllowedFederatedDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveAllowedFederatedDomain(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/RemoveAllowedFederatedDomain", ReplyAction="http://tempuri.org/IOffice365Service/RemoveAllowedFederatedDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveAllowedFederatedDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederatedDomainPDto domain);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateFederationSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateFederationSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateFederationSettings(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederationSettingsPDto settings);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/UpdateFederationSettings", ReplyAction="http://tempuri.org/IOffice365Service/UpdateFederationSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateFederationSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineFederationSettingsPDto settings);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignVoicePolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignVoicePolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignVoicePolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignVoicePolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignVoicePolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignVoicePolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignDialPlanPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignDialPlanPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignDialPlanPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignDialPlanPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignDialPlanPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignDialPlanPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignConferencingPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignConferencingPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignConferencingPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignConferencingPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignConferencingPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignConferencingPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignExternalAccessPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignExternalAccessPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignExternalAccessPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignExternalAccessPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignExternalAccessPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignExternalAccessPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignArchivingPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignArchivingPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignArchivingPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignArchivingPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignArchivingPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignArchivingPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignLocationPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignLocationPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignLocationPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignLocationPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignLocationPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignLocationPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignClientPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignClientPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignClientPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignClientPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignClientPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignClientPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignMobilityPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignMobilityPolicyToUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignMobilityPolicyToUser(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/AssignMobilityPolicyToUser", ReplyAction="http://tempuri.org/IOffice365Service/AssignMobilityPolicyToUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignMobilityPolicyToUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetConferencingPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetConferencingPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetConferencingPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetConferencingPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetConferencingPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetConferencingPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetExternalAccessPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetExternalAccessPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetExternalAccessPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetExternalAccessPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetExternalAccessPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetExternalAccessPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMobilityPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetMobilityPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetMobilityPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetMobilityPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetMobilityPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetMobilityPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetClientPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetClientPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetClientPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetClientPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetClientPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetClientPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetVoicePolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetVoicePoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetVoicePolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetVoicePolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetVoicePoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetVoicePoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetDialPlanPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetDialPlanPoliciesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetDialPlanPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IOffice365Service/GetDialPlanPolicies", ReplyAction="http://tempuri.org/IOffice365Service/GetDialPlanPoliciesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetDialPlanPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy);
    }
}
