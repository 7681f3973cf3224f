namespace BRARENEX.Provisioning.Endpoints.ExchangeServerService {
    
    public partial class ExchangeServerServiceClient {
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveUserSendOnBehalfUsersAsync(mailboxInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxStatsPDto GetUserStatistics(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserStatistics(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxStatsPDto> GetUserStatisticsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserStatisticsAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetAllListsOfUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetAllListsOfUser(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetAllListsOfUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetAllListsOfUserAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSyncMailboxesListPDto GetMalboxesForSync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDrtails) {
            return base.Channel.GetMalboxesForSync(orgDrtails);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSyncMailboxesListPDto> GetMalboxesForSyncAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDrtails) {
            return base.Channel.GetMalboxesForSyncAsync(orgDrtails);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserListWithAs(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto) {
            return base.Channel.GetUserListWithAs(mailboxAdditionalSetingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserListWithAsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto) {
            return base.Channel.GetUserListWithAsAsync(mailboxAdditionalSetingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserAcceptedSenders(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserAcceptedSendersAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddUserAcceptedSenders(mailboxInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddUserAcceptedSendersAsync(mailboxInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveUserAcceptedSenders(mailboxInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveUserAcceptedSendersAsync(mailboxInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserRejectedSenders(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserRejectedSendersAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddUserRejectedSenders(mailboxInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddUserRejectedSendersAsync(mailboxInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveUserRejectedSenders(mailboxInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveUserRejectedSendersAsync(mailboxInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto GetUserFullAccessPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserFullAccessPermission(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto> GetUserFullAccessPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserFullAccessPermissionAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserFullAccessPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto permissionUsers) {
            return base.Channel.AddUserFullAccessPermission(mailboxInfo, permissionUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserFullAccessPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto permissionUsers) {
            return base.Channel.AddUserFullAccessPermissionAsync(mailboxInfo, permissionUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserFullAccessPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.RemoveUserFullAccessPermission(mailboxInfo, permissionUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserFullAccessPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.RemoveUserFullAccessPermissionAsync(mailboxInfo, permissionUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.AddUserSendAsPermission(mailboxInfo, permissionUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.AddUserSendAsPermissionAsync(mailboxInfo, permissionUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.RemoveUserSendAsPermission(mailboxInfo, permissionUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.RemoveUserSendAsPermissionAsync(mailboxInfo, permissionUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto GetUserSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserSendAsPermission(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto> GetUserSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserSendAsPermissionAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto GetUserForwardingAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserForwardingAddress(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto> GetUserForwardingAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserForwardingAddressAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserForwardingAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo) {
            return base.Channel.UpdateUserForwardingAddress(forwardingInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserForwardingAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo) {
            return base.Channel.UpdateUserForwardingAddressAsync(forwardingInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.CreateList(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.CreateListAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveList(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveListAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddMemberToList(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddMemberToListAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToListBulk(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto) {
            return base.Channel.AddMemberToListBulk(groupInfo, memberListPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto) {
            return base.Channel.AddMemberToListBulkAsync(groupInfo, memberListPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromListBulk(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto) {
            return base.Channel.RemoveMemberFromListBulk(groupInfo, memberListPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto) {
            return base.Channel.RemoveMemberFromListBulkAsync(groupInfo, memberListPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetMailboxLitigationHoldSettings(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto> GetMailboxLitigationHoldSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetMailboxLitigationHoldSettingsAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateMailboxLitigationHoldSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto settings) {
            return base.Channel.UpdateMailboxLitigationHoldSettings(mailboxInfo, settings);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateMailboxLitigationHoldSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto settings) {
            return base.Channel.UpdateMailboxLitigationHoldSettingsAsync(mailboxInfo, settings);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveMemberFromList(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveMemberFromListAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto GetListMembers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListMembers(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto> GetListMembersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListMembersAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdateListSettings(groupInfo, oProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdateListSettingsAsync(groupInfo, oProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetListSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListSettings(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListSettingsAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto IsUserMemberOfGroup(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.IsUserMemberOfGroup(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> IsUserMemberOfGroupAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.IsUserMemberOfGroupAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListAdministrator(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.UpdateListAdministrator(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListAdministratorAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.UpdateListAdministratorAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAdministrators(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListAdministrators(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAdministratorsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListAdministratorsAsync(groupInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto GetListAdministrators(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListAdministrators(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto> GetListAdministratorsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListAdministratorsAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAdministrators(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListAdministrators(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAdministratorsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListAdministratorsAsync(groupInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDistributionGroupListPDto GetAllLists(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetAllLists(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDistributionGroupListPDto> GetAllListsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetAllListsAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetListEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListEmailAddresses(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetListEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListEmailAddressesAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddListEmailAddress(groupInfo);
        }
    }
}
