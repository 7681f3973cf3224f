namespace BRARENEX.Provisioning.Endpoints.Office365Service
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Office365;

    /// <summary>
    /// Provides a function for communicating with Office365Service.
    /// </summary>
    public partial class Office365ServiceClient : ClientBase<IOffice365Service>, IOffice365Service
    {
        #region "Domain"

        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo)
        {
            return base.Channel.CheckMailDomainExists(domainInfo);
        }

        public Task<StatusPDto> CheckMailDomainExistsAsync(ExchangeMailDomainPDto domainInfo)
        {
            return base.Channel.CheckMailDomainExistsAsync(domainInfo);
        }

        public ExchangeMailDomainListPDto GetMailDomains(ExchangeMailDomainPDto domainInfo)
        {
            return base.Channel.GetMailDomains(domainInfo);
        }

        public Task<ExchangeMailDomainListPDto> GetMailDomainsAsync(ExchangeMailDomainPDto domainInfo)
        {
            return base.Channel.GetMailDomainsAsync(domainInfo);
        }

        public ExchangeMailDomainListPDto GetUnverifiedMailDomains(ExchangeMailDomainPDto domainInfo)
        {
            return base.Channel.GetUnverifiedMailDomains(domainInfo);
        }

        public Task<ExchangeMailDomainListPDto> GetUnverifiedMailDomainsAsync(ExchangeMailDomainPDto domainInfo)
        {
            return base.Channel.GetUnverifiedMailDomainsAsync(domainInfo);
        }

        public ExchangeMailDomainPDto GetUnverifiedMailDomainDnsRecord(ExchangeMailDomainPDto mailDomainPDto)
        {
            return base.Channel.GetUnverifiedMailDomainDnsRecord(mailDomainPDto);
        }

        public Task<ExchangeMailDomainPDto> GetUnverifiedMailDomainDnsRecordAsync(ExchangeMailDomainPDto mailDomainPDto)
        {
            return base.Channel.GetUnverifiedMailDomainDnsRecordAsync(mailDomainPDto);
        }

        #endregion

        #region "Mailbox"

        public ExchGeneralPropertiesPDto GetMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetMailboxGeneralSettings(mailboxInfo);
        }

        public Task<ExchGeneralPropertiesPDto> GetMailboxGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetMailboxGeneralSettingsAsync(mailboxInfo);
        }

        public StatusPDto UpdateMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return base.Channel.UpdateMailboxGeneralSettings(mailboxInfo, oProperties);
        }

        public Task<StatusPDto> UpdateMailboxGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return base.Channel.UpdateMailboxGeneralSettingsAsync(mailboxInfo, oProperties);
        }

        public ExchAdvancePropertiesPDto GetMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetMailboxAdvancedSettings(mailboxInfo);
        }

        public Task<ExchAdvancePropertiesPDto> GetMailboxAdvancedSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetMailboxAdvancedSettingsAsync(mailboxInfo);
        }

        public StatusPDto UpdateMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return base.Channel.UpdateMailboxAdvancedSettings(mailboxInfo, oProperties);
        }

        public Task<StatusPDto> UpdateMailboxAdvancedSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return base.Channel.UpdateMailboxAdvancedSettingsAsync(mailboxInfo, oProperties);
        }

        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.CreateArchiveMailbox(mailboxInfo);
        }

        public Task<StatusPDto> CreateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.CreateArchiveMailboxAsync(mailboxInfo);
        }

        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled)
        {
            return base.Channel.UpdateArchiveMailbox(mailboxInfo, isEnabled);
        }

        public Task<StatusPDto> UpdateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled)
        {
            return base.Channel.UpdateArchiveMailboxAsync(mailboxInfo, isEnabled);
        }

        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetArchiveMailboxSetting(mailboxInfo);
        }

        public Task<ExchangeArchiveMailboxListPDto> GetArchiveMailboxSettingAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetArchiveMailboxSettingAsync(mailboxInfo);
        }

        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserEmailAddresses(mailboxInfo);
        }

        public Task<EmailAddressListPDto> GetUserEmailAddressesAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserEmailAddressesAsync(mailboxInfo);
        }

        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.AddUserEmailAddress(mailboxInfo);
        }

        public Task<StatusPDto> AddUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.AddUserEmailAddressAsync(mailboxInfo);
        }

        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.DeleteUserEmailAddress(mailboxInfo);
        }

        public Task<StatusPDto> DeleteUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.DeleteUserEmailAddressAsync(mailboxInfo);
        }

        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.SetPrimaryEmailAddress(mailboxInfo);
        }

        public Task<StatusPDto> SetPrimaryEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.SetPrimaryEmailAddressAsync(mailboxInfo);
        }

        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto)
        {
            return base.Channel.ChangeUserPassword(userMailboxPasswordPDto);
        }

        public Task<StatusPDto> ChangeUserPasswordAsync(ExchangeMailboxPasswordPDto userMailboxPasswordPDto)
        {
            return base.Channel.ChangeUserPasswordAsync(userMailboxPasswordPDto);
        }

        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserSendOnBehalfUsers(mailboxInfo);
        }

        public Task<ExchangeRecipientListPDto> GetUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserSendOnBehalfUsersAsync(mailboxInfo);
        }

        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }

        public Task<StatusPDto> AddUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddUserSendOnBehalfUsersAsync(mailboxInfo, toUsers);
        }

        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }

        public Task<StatusPDto> RemoveUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveUserSendOnBehalfUsersAsync(mailboxInfo, toUsers);
        }

        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserAcceptedSenders(mailboxInfo);
        }

        public Task<ExchangeRecipientListPDto> GetUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserAcceptedSendersAsync(mailboxInfo);
        }

        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddUserAcceptedSenders(mailboxInfo, toUsers);
        }

        public Task<StatusPDto> AddUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddUserAcceptedSendersAsync(mailboxInfo, toUsers);
        }

        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveUserAcceptedSenders(mailboxInfo, toUsers);
        }

        public Task<StatusPDto> RemoveUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveUserAcceptedSendersAsync(mailboxInfo, toUsers);
        }

        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserRejectedSenders(mailboxInfo);
        }

        public Task<ExchangeRecipientListPDto> GetUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserRejectedSendersAsync(mailboxInfo);
        }

        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddUserRejectedSenders(mailboxInfo, toUsers);
        }

        public Task<StatusPDto> AddUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddUserRejectedSendersAsync(mailboxInfo, toUsers);
        }

        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveUserRejectedSenders(mailboxInfo, toUsers);
        }

        public Task<StatusPDto> RemoveUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveUserRejectedSendersAsync(mailboxInfo, toUsers);
        }

        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserFullAccessPermission(mailboxInfo);
        }

        public Task<ExchangePermissionUserListPDto> GetUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserFullAccessPermissionAsync(mailboxInfo);
        }

        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers)
        {
            return base.Channel.AddUserFullAccessPermission(mailboxInfo, permissionUsers);
        }

        public Task<StatusPDto> AddUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers)
        {
            return base.Channel.AddUserFullAccessPermissionAsync(mailboxInfo, permissionUsers);
        }

        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return base.Channel.RemoveUserFullAccessPermission(mailboxInfo, permissionUsers);
        }

        public Task<StatusPDto> RemoveUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return base.Channel.RemoveUserFullAccessPermissionAsync(mailboxInfo, permissionUsers);
        }

        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return base.Channel.AddUserSendAsPermission(mailboxInfo, permissionUsers);
        }

        public Task<StatusPDto> AddUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return base.Channel.AddUserSendAsPermissionAsync(mailboxInfo, permissionUsers);
        }

        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return base.Channel.RemoveUserSendAsPermission(mailboxInfo, permissionUsers);
        }

        public Task<StatusPDto> RemoveUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return base.Channel.RemoveUserSendAsPermissionAsync(mailboxInfo, permissionUsers);
        }

        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserSendAsPermission(mailboxInfo);
        }

        public Task<ExchangePermissionUserListPDto> GetUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserSendAsPermissionAsync(mailboxInfo);
        }

        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserForwardingAddress(mailboxInfo);
        }

        public Task<ExchangeMailboxForwardingPDto> GetUserForwardingAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserForwardingAddressAsync(mailboxInfo);
        }

        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return base.Channel.UpdateUserForwardingAddress(forwardingInfo);
        }

        public Task<StatusPDto> UpdateUserForwardingAddressAsync(ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return base.Channel.UpdateUserForwardingAddressAsync(forwardingInfo);
        }

        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserStatistics(mailboxInfo);
        }

        public Task<ExchangeMailboxStatsPDto> GetUserStatisticsAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetUserStatisticsAsync(mailboxInfo);
        }

        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetMailboxLitigationHoldSettings(mailboxInfo);
        }

        public Task<LitigationHoldSettingsPDto> GetMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetMailboxLitigationHoldSettingsAsync(mailboxInfo);
        }

        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings)
        {
            return base.Channel.UpdateMailboxLitigationHoldSettings(mailboxInfo, settings);
        }

        public Task<StatusPDto> UpdateMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings)
        {
            return base.Channel.UpdateMailboxLitigationHoldSettingsAsync(mailboxInfo, settings);
        }

        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.DeleteUser(mailboxInfo);
        }

        public Task<StatusPDto> DeleteUserAsync(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.DeleteUserAsync(mailboxInfo);
        }

        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return base.Channel.GetAllListsOfUser(mailboxInfo);
        }

        #endregion
    }
}
