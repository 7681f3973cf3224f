namespace BRARENEX.Provisioning.Endpoints.Office365Service {
    public partial class Office365ServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.Office365Service.IOffice365Service>, BRARENEX.Provisioning.Endpoints.Office365Service.IOffice365Service {
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddDelegatesForResourceMailboxAsync(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ResourceDelegateListPDto GetDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetDelegatesForResourceMailboxAsync(exgMbxMailboxSettingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveDelegatesForResourceMailboxAsync(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxBookInPolicyRequest(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxBookInPolicyRequest(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxBookInPolicyRequestAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxBookInPolicyUsers(mbxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxBookInPolicyUsersAsync(mbxSettingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxBookInPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxBookInPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxRequestInPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxRequestInPolicyUsers(mbxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxRequestInPolicyUsersAsync(mbxSettingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxRequestInPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxOutPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto GetResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxOutPolicyUsers(mbxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxOutPolicyUsersAsync(mbxSettingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxOutPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto oProperties) {
            return base.Channel.UpdateResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto, oProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto oProperties) {
            return base.Channel.UpdateResourceMaiboxPolicySettingsAsync(exgMbxMailboxSettingsPDto, oProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetResourceMaiboxPolicySettingsAsync(exgMbxMailboxSettingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.CreatePublicFolder(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.CreatePublicFolderAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderEx(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.CreatePublicFolderEx(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderExAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.CreatePublicFolderExAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolder(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.AddPublicFolderClientPermission(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.AddPublicFolderClientPermissionAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.RemovePublicFolderClientPermission(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.RemovePublicFolderClientPermissionAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.UpdatePublicFolderClientPermission(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.UpdatePublicFolderClientPermissionAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFUsersListPDto GetPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderClientPermission(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFUsersListPDto> GetPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderClientPermissionAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MailEnablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.MailEnablePublicFolder(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailEnablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.MailEnablePublicFolderAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MailDisablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.MailDisablePublicFolder(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailDisablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.MailDisablePublicFolderAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressPDto GetPFEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFEmailAddress(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressPDto> GetPFEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFEmailAddressAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFolderPDto GetPFType(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFType(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFolderPDto> GetPFTypeAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFTypeAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFoldersListPDto GetPublicFoldersQuota(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFoldersQuota(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFoldersQuotaAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderSettings(pfInfo, oProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderSettingsAsync(pfInfo, oProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderSettings(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderSettingsAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderMailSettings(pfInfo, oProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderMailSettingsAsync(pfInfo, oProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailSettings(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailSettingsAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetPublicFolderEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderEmailAddresses(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderEmailAddressesAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.AddPublicFolderEmailAddress(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.AddPublicFolderEmailAddressAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderEmailAddress(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderEmailAddressAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.SetPublicFolderPrimaryEmailAddress(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.SetPublicFolderPrimaryEmailAddressAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderAcceptedSenders(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderAcceptedSendersAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddPublicFolderAcceptedSenders(pfInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddPublicFolderAcceptedSendersAsync(pfInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemovePublicFolderAcceptedSenders(pfInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemovePublicFolderAcceptedSendersAsync(pfInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderRejectedSenders(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderRejectedSendersAsync(pfInfo);
        }
    }
}
