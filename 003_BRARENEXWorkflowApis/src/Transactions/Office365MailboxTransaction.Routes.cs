using System;
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The forms the office365/mailboxes routes call: each finds the mailbox within the caller's owner (0: any) and
    /// runs the transaction's own member on it. A change answers the problems it met by kind: none (done),
    /// "NotFoundError" (no such mailbox) or the mailbox's refusal.
    /// </summary>
    public partial class Office365MailboxTransaction
    {
        #region Office 365 mailbox routes

        /// <summary>
        /// The mailbox of an Office 365 user, with its organization's name: only a mailbox not deleted when activeOnly;
        /// null when there is none or it is another owner's.
        /// </summary>
        public Office365UserDetailsDto GetOffice365Mailbox(int ownerId, int mailboxId, bool activeOnly)
        {
            var mailbox = GetExgMailboxDetails(mailboxId) as Office365UserDetailsDto;
            if (mailbox == null || (activeOnly && mailbox.IsDisabled) || (ownerId != 0 && mailbox.OwnerId != ownerId))
                return null;
            return mailbox;
        }

        public ExgMailboxesDto GetAllExgMailboxs(int ownerId, ExgMailboxSearchDto searchDetails)
        {
            searchDetails = searchDetails ?? new ExgMailboxSearchDto();
            searchDetails.OwnerId = ownerId;
            return GetAllExgMailboxes(searchDetails);
        }

        public ExchangeMailboxStatsDto GetOffice365UserMailboxStatistics(int mailboxId)
        {
            return GetUserStatistics(mailboxId);
        }

        public Dictionary<string, List<string>> UpdateOffice365UserMailboxGeneralProperties(int ownerId, int mailboxId, UpdateUserGeneralPropertiesDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return UpdateUserMailboxGeneralProperties(input); });
        }

        public Dictionary<string, List<string>> ChangeOffice365UserMailboxPassword(int ownerId, int mailboxId, UserMailboxPasswordDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return ChangeUserMailboxPassword(input); });
        }

        public Dictionary<string, List<string>> AddOffice365ArchiveMailbox(int ownerId, int mailboxId, CreateArchiveMailboxDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; input.OwnerId = ownerId; return AddArchiveMailbox(input); });
        }

        public ArchiveMailboxDetsDto GetOffice365ArchiveMailboxSettings(int ownerId, int mailboxId)
        {
            if (GetOffice365Mailbox(ownerId, mailboxId, true) == null)
                return null;
            var settings = GetArchiveMailboxSettings(new GetArchiveMailboxSettingsDto { MailboxId = mailboxId });
            return new ArchiveMailboxDetsDto { MailboxId = mailboxId, ArchiveMailboxes = settings.ArchiveMailboxes, IsSuccess = settings.IsSuccess, Message = settings.Message };
        }

        public Dictionary<string, List<string>> UpdateOffice365ArchiveMailboxStatus(int ownerId, int mailboxId, UpdateArchiveMailboxStatusDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return UpdateArchiveMailboxStatus(input); });
        }

        public UserMailboxEmailAddressesDto GetUserMailboxEmailAddresses(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserEmailAddresses(mailboxId);
        }

        /// <summary>
        /// precheckFailed: the mailbox was not found, so nothing was tried.
        /// </summary>
        public Dictionary<string, List<string>> AddOfficeUserMailboxEmailAddresses(int ownerId, int mailboxId, AddUserMailboxEmailAddressDto input, out bool precheckFailed)
        {
            var errors = OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return AddUserEmailAddresses(input); });
            precheckFailed = errors.ContainsKey(NotFoundError);
            return errors;
        }

        public Dictionary<string, List<string>> DeleteOfficeUserMailboxEmailAddresses(int ownerId, int mailboxId, DeleteUserMailboxEmailAddressDto input, out bool precheckFailed)
        {
            var errors = OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return DeleteUserEmailAddresses(input); });
            precheckFailed = errors.ContainsKey(NotFoundError);
            return errors;
        }

        public Dictionary<string, List<string>> SetPrimaryEmailAddresses(int ownerId, int mailboxId, SetPrimaryEmailAddressDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return SetPrimaryEmailAddress(input); });
        }

        public ExchangeRecipientListDto GetUserSendOnBehalfUsers(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserSendOnBehalfUsers(mailboxId);
        }

        public Dictionary<string, List<string>> AddUserSendOnBehalfUsers(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => AddUserSendOnBehalfUsers(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> RemoveUserSendOnBehalfUsers(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => RemoveUserSendOnBehalfUsers(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> UpdateOffice365UserMailboxAdvancedProperties(int ownerId, int mailboxId, UserMailboxAdvancedPropertiesDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return UpdateUserMailboxAdvancedProperties(input); });
        }

        public ExchangeRecipientListDto GetUserAcceptedSenders(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserAcceptedSenders(mailboxId);
        }

        public Dictionary<string, List<string>> AddOfficeUserAcceptedSenders(int ownerId, int mailboxId, ExchangeRecipientListDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => AddUserAcceptedSenders(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> RemoveOfficeUserAcceptedSenders(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => RemoveUserAcceptedSenders(Of(input, mailboxId, ownerId)));
        }

        public ExchangeRecipientListDto GetUserRejectedSenders(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserRejectedSenders(mailboxId);
        }

        public Dictionary<string, List<string>> AddOfficeUserRejectedSenders(int ownerId, int mailboxId, ExchangeRecipientListDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => AddUserRejectedSenders(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> RemoveOfficeUserRejectedSenders(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => RemoveUserRejectedSenders(Of(input, mailboxId, ownerId)));
        }

        public ExchangeRecipientListDto GetUserFullAccessPermission(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserFullAccessPermission(mailboxId);
        }

        public Dictionary<string, List<string>> AddOfficeUserFullAccessPermission(int ownerId, int mailboxId, ExchangeRecipientListDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => AddUserFullAccessPermission(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> RemoveOfficeUserFullAccessPermission(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => RemoveUserFullAccessPermission(Of(input, mailboxId, ownerId)));
        }

        public ExchangeRecipientListDto GetUserSendAsPermission(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserSendAsPermission(mailboxId);
        }

        public Dictionary<string, List<string>> AddOfficeUserSendAsPermission(int ownerId, int mailboxId, ExchangeRecipientListDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => AddUserSendAsPermission(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> RemoveOfficeUserSendAsPermission(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => RemoveUserSendAsPermission(Of(input, mailboxId, ownerId)));
        }

        public ExchangeMailboxForwardingDto GetUserForwardingAddress(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetUserForwardingAddress(mailboxId);
        }

        public Dictionary<string, List<string>> UpdateOfficeUserForwardingAddress(int ownerId, int mailboxId, ExchangeMailboxForwardingDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return UpdateUserForwardingAddress(input); });
        }

        public ExchangeRecipientListDto GetListOfUserMailbox(int mailboxId)
        {
            return GetAllListsOfUserMailbox(mailboxId);
        }

        public Dictionary<string, List<string>> AddUserMailboxToList(int ownerId, int mailboxId, ExchangeRecipientListDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => AddUserMailboxToList(Of(input, mailboxId, ownerId)));
        }

        public Dictionary<string, List<string>> RemoveUserMailboxFromList(int ownerId, ExchangeRecipientListDto input, int mailboxId)
        {
            return OnMailbox(ownerId, mailboxId, () => RemoveUserMailboxFromList(Of(input, mailboxId, ownerId)));
        }

        public LitigationHoldSettingsDto GetMailboxLitigationHoldSettings(int ownerId, int mailboxId)
        {
            return GetOffice365Mailbox(ownerId, mailboxId, true) == null ? null : GetMailboxLitigationHoldSettings(mailboxId);
        }

        public Dictionary<string, List<string>> UpdateMailboxLitigationHoldSettings(int ownerId, int mailboxId, LitigationHoldSettingsDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return UpdateMailboxLitigationHoldSettings(input); });
        }

        public Dictionary<string, List<string>> UpdateOffice365UserMailboxASync(int ownerId, int mailboxId, UpdateMailboxASyncDto input)
        {
            return OnMailbox(ownerId, mailboxId, () => { input.MailboxId = mailboxId; return UpdateExgMailboxASyncPolicy(input); });
        }

        /// <summary>
        /// The mailbox with its ActiveSync as its policy reads it; null when there is no such mailbox.
        /// </summary>
        public Office365UserDetailsDto GetOffice365UserMailboxASync(int ownerId, int mailboxId)
        {
            var mailbox = GetOffice365Mailbox(ownerId, mailboxId, true);
            if (mailbox == null)
                return null;
            var policy = GetExgMailboxASyncPolicy(new GetExgMailboxASyncPolicyDto { MailboxId = mailboxId });
            if (policy != null && policy.IsSuccess)
            {
                mailbox.ActiveSync = policy.IsActivated;
                mailbox.ActiveSyncPolicy = policy.ActiveSyncMailboxPolicy;
            }
            return mailbox;
        }

        #endregion

        #region Private Members

        private const string NotFoundError = "NotFoundError";

        /// <summary>
        /// The change run on the mailbox found within the owner: no problem when it succeeded, else its refusal
        /// (under Mailbox) or NotFoundError.
        /// </summary>
        private Dictionary<string, List<string>> OnMailbox(int ownerId, int mailboxId, Func<StatusDto> change)
        {
            var errors = new Dictionary<string, List<string>>();
            if (GetOffice365Mailbox(ownerId, mailboxId, true) == null)
            {
                errors[NotFoundError] = new List<string> { string.Format(Messages.DoesNotExist, Modules.Mailbox) };
                return errors;
            }
            var status = change();
            if (status == null || !status.IsSuccess)
                errors[Modules.Mailbox] = new List<string> { status?.Message ?? Messages.Failure };
            return errors;
        }

        private static ExchangeRecipientListDto Of(ExchangeRecipientListDto input, int mailboxId, int ownerId)
        {
            input = input ?? new ExchangeRecipientListDto();
            input.MailboxId = mailboxId;
            input.OwnerId = ownerId;
            return input;
        }

        /// <summary>
        /// An Office 365 user's row as its mailbox: the user's id, names, address and organization.
        /// </summary>
        private static Office365UserDetailsDto ToMailbox(O365User user)
        {
            return new Office365UserDetailsDto
            {
                IsSuccess = true,
                MailboxId = user.O365UserId,
                OwnerId = user.OwnerId,
                OrganizationId = user.OrganizationId,
                OrganizationName = user.OrganizationName,
                ServerRoleId = user.ServerRoleId,
                MailDomainId = user.MailDomainId,
                MaildomainName = user.MailDomainName,
                SystemName = user.UserName,
                DisplayName = user.DisplayName,
                PrimarySMTPAddress = user.UserPrincipalName,
                UserPrincipalName = user.UserPrincipalName,
                ApiUserId = user.AddedBy ?? 0,
                IsDisabled = user.IsDeleted,
                GeneralProfile = new UserGeneralProfileDto { FirstName = user.FirstName, LastName = user.LastName, DisplayName = user.DisplayName }
            };
        }

        #endregion
    }
}
