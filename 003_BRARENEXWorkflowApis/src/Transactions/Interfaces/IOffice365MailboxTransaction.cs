/*
 * Declares the Exchange user mailbox operations: statistics, details, general and advanced
 * properties, and password. It also covers the archive mailbox, email addresses, send-on-behalf,
 * accepted and rejected senders, full-access and send-as permissions, and forwarding. Litigation
 * hold, ActiveSync policy, deletion and distribution-list membership complete the set. Most reads
 * take the mailbox id, and most changes take a DTO and return a StatusDto.
 */
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOffice365MailboxTransaction
    {
        /// <summary>
        /// Only this method and GetExgMailboxDetails accept an IUnitOfWork. It defaults to null, so
        /// a caller may pass one of its own or leave it out.
        /// </summary>
        ExchangeMailboxStatsDto GetUserStatistics(int mailboxId, IUnitOfWork uow = null);

        ExgMailboxDto GetExgMailboxDetails(int exgMailboxId, IUnitOfWork uow = null);

        UpdateUserGeneralPropertiesDto GetUserMailboxGeneralProperties(int mailboxId);

        StatusDto UpdateUserMailboxGeneralProperties(UpdateUserGeneralPropertiesDto mailboxGeneralProperties);

        StatusDto ChangeUserMailboxPassword(UserMailboxPasswordDto mailboxInfo);

        ExgMailboxesDto GetAllExgMailboxes(ExgMailboxSearchDto searchDetails);

        /// <summary>
        /// Returns the created archive mailbox as a DTO rather than a status.
        /// </summary>
        ExchangeArchiveMailboxDto AddArchiveMailbox(CreateArchiveMailboxDto arcMbxDet);

        /// <summary>
        /// Archive settings are read through a DTO rather than by mailbox id.
        /// </summary>
        ExchangeArchiveMailboxListDto GetArchiveMailboxSettings(GetArchiveMailboxSettingsDto mbcArcSettings);

        StatusDto UpdateArchiveMailboxStatus(UpdateArchiveMailboxStatusDto mailboxInfo);
        /// <summary>
        /// Returns the properties DTO rather than a StatusDto, unlike most updates here.
        /// </summary>
        UserMailboxAdvancedPropertiesDto UpdateUserMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties);
        UserMailboxAdvancedPropertiesDto GetUserMailboxAdvancedProperties(int mailboxId);

        UserMailboxEmailAddressesDto GetUserEmailAddresses(int mailboxId);

        StatusDto AddUserEmailAddresses(AddUserMailboxEmailAddressDto mbxDet);

        StatusDto DeleteUserEmailAddresses(DeleteUserMailboxEmailAddressDto mbxDet);

        StatusDto SetPrimaryEmailAddress(SetPrimaryEmailAddressDto mbxDet);

        ExchangeRecipientListDto GetUserSendOnBehalfUsers(int mailboxId);

        StatusDto AddUserSendOnBehalfUsers(ExchangeRecipientListDto mbxDet);

        StatusDto RemoveUserSendOnBehalfUsers(ExchangeRecipientListDto mbxDet);

        ExchangeRecipientListDto GetUserAcceptedSenders(int mailboxId);

        StatusDto AddUserAcceptedSenders(ExchangeRecipientListDto mbxDet);

        StatusDto RemoveUserAcceptedSenders(ExchangeRecipientListDto mbxDet);

        ExchangeRecipientListDto GetUserRejectedSenders(int mailboxId);

        StatusDto AddUserRejectedSenders(ExchangeRecipientListDto mbxDet);

        StatusDto RemoveUserRejectedSenders(ExchangeRecipientListDto mbxDet);

        ExchangeRecipientListDto GetUserFullAccessPermission(int mailboxId);

        StatusDto AddUserFullAccessPermission(ExchangeRecipientListDto mbxDet);

        StatusDto RemoveUserFullAccessPermission(ExchangeRecipientListDto mbxDet);

        StatusDto AddUserSendAsPermission(ExchangeRecipientListDto mbxDet);
        StatusDto RemoveUserSendAsPermission(ExchangeRecipientListDto mbxDet);
        ExchangeRecipientListDto GetUserSendAsPermission(int mailboxId);
        ExchangeMailboxForwardingDto GetUserForwardingAddress(int mailboxId);
        StatusDto UpdateUserForwardingAddress(ExchangeMailboxForwardingDto mbxDet);

        LitigationHoldSettingsDto GetMailboxLitigationHoldSettings(int mailboxId);

        /// <summary>
        /// Like the advanced properties update, returns the settings DTO rather than a status.
        /// </summary>
        LitigationHoldSettingsDto UpdateMailboxLitigationHoldSettings(
            LitigationHoldSettingsDto mbxlitigationHold);

        StatusDto UpdateExgMailboxASyncPolicy(UpdateMailboxASyncDto exgMailboxDetails);

        /// <summary>
        /// ActiveSync policy is read through a DTO rather than by mailbox id.
        /// </summary>
        MailboxActiveSyncSettingsDto GetExgMailboxASyncPolicy(GetExgMailboxASyncPolicyDto mbxASync);
        /// <summary>
        /// Takes the acting API user's id after the mailbox id.
        /// </summary>
        StatusDto DeleteExgMailbox(int exgMailboxId, int apiUserId);

        /// <summary>
        /// Adding and removing list membership both return an ExchangeRecipientListDto rather than
        /// a status.
        /// </summary>
        ExchangeRecipientListDto AddUserMailboxToList(ExchangeRecipientListDto model);

        ExchangeRecipientListDto RemoveUserMailboxFromList(ExchangeRecipientListDto model);

        /// <summary>
        /// Reads the lists a mailbox belongs to by mailbox id, in the same DTO type the two
        /// membership changes return.
        /// </summary>
        ExchangeRecipientListDto GetAllListsOfUserMailbox(int mailboxId);
    }
}
