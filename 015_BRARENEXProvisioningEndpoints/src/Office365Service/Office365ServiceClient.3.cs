namespace BRARENEX.Provisioning.Endpoints.Office365Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Office365ServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.Office365Service.IOffice365Service>, BRARENEX.Provisioning.Endpoints.Office365Service.IOffice365Service {
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ResourceDelegateListPDto GetDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxBookInPolicyRequest(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto oProperties) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto oProperties) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderEx(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderExAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFUsersListPDto GetPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFUsersListPDto> GetPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MailEnablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailEnablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MailDisablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailDisablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressPDto GetPFEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressPDto> GetPFEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFolderPDto GetPFType(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFolderPDto> GetPFTypeAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFoldersListPDto GetPublicFoldersQuota(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetPublicFolderEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return null;
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return null;
        }
    }
}
