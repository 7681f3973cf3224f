/*
 * Contract for Exchange mailbox work: creating single, bulk and archive mailboxes, updating,
 * deleting and searching them, and reading or changing per-mailbox settings such as addresses,
 * delegates, accepted and rejected senders, permissions, forwarding, litigation hold, ActiveSync,
 * auto-reply and list membership. Most per-mailbox reads take the mailbox id and return a settings
 * DTO. Most recipient-list changes come as Add/Remove pairs over an ExchangeRecipientListDto. A
 * further group takes ids and recipient lists directly, retrieves resource mailboxes by predicate
 * and fills in recipient details. The last two members sync mailboxes from an Exchange server.
 */
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;


namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExgMailboxTransaction

    {
        /// <summary>
        /// Creation takes a ServerRoleDto as well as the mailbox details, so the caller supplies
        /// the server role; the bulk form takes one too.
        /// </summary>
        ExgMailboxDto AddExgMailbox(ExgAddMailboxDto exgMailboxDetails, ServerRoleDto serverRoleDetails);
        ExgMailboxDto UpdateExgMailbox(ExgMailboxDto exgMailboxDetails);
        /// <summary>
        /// Deletion takes the mailbox id and an apiUserId and returns only a StatusDto, not the
        /// removed mailbox.
        /// </summary>
        StatusDto DeleteExgMailbox(int exgMailboxId, int apiUserId);
        ExgMailboxesDto GetAllExgMailboxes(ExgMailboxSearchDto searchDetails);
        StatusDto UpdateExgMailboxASyncPolicy(UpdateMailboxASyncDto exgMailboxDetails);
        /// <summary>
        /// The ActiveSync read takes its own input DTO rather than a bare id, and its result type
        /// differs from the DTO the update takes.
        /// </summary>
        MailboxActiveSyncSettingsDto GetExgMailboxASyncPolicy(GetExgMailboxASyncPolicyDto mbxASync);
        /// <summary>
        /// Returns the plural ExgMailboxesDto, the same type as the search, so a name lookup yields
        /// a collection.
        /// </summary>
        ExgMailboxesDto GetMailboxDetailsByName(string mailboxUserName);
        ExchangeArchiveMailboxDto AddArchiveMailbox(CreateArchiveMailboxDto arcMbxDet);
        ExchangeArchiveMailboxListDto GetArchiveMailboxSettings(GetArchiveMailboxSettingsDto mbcArcSettings);
        ExchangeArchiveMailboxDto UpdateArchiveMailboxQuota(UpdateArchiveMailboxDto mailboxInfo);
        /// <summary>
        /// Archive quota changes return the archive mailbox DTO, while status changes return only a
        /// StatusDto.
        /// </summary>
        StatusDto UpdateArchiveMailboxStatus(UpdateArchiveMailboxStatusDto mailboxInfo);
        StatusDto UpdateUserMailboxGeneralProperties(UpdateUserGeneralPropertiesDto mailboxGeneralProperties);
        /// <summary>
        /// The getter returns UpdateUserGeneralPropertiesDto, the type the update takes, so a read
        /// result can be edited and sent back.
        /// </summary>
        UpdateUserGeneralPropertiesDto GetUserMailboxGeneralProperties(int exgMailboxId);
        StatusDto ChangeUserMailboxPassword(UserMailboxPasswordDto mailboxInfo);
        UserMailboxAdvancedPropertiesDto UpdateUserMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties);
        /// <summary>
        /// The optional IUnitOfWork defaults to null, so a caller that already holds a unit of work
        /// can pass it in; the mailbox details and statistics reads take it the same way.
        /// </summary>
        UserMailboxAdvancedPropertiesDto GetUserMailboxAdvancedProperties(int mailboxId, IUnitOfWork uow = null);

        UserMailboxEmailAddressesDto GetUserEmailAddresses(int mailboxId);
        StatusDto AddUserEmailAddresses(AddUserMailboxEmailAddressDto mbxDet);
        StatusDto DeleteUserEmailAddresses(DeleteUserMailboxEmailAddressDto mbxDet);
        StatusDto SetPrimaryEmailAddress(SetPrimaryEmailAddressDto mbxDet);
        ExchangeRecipientListDto GetUserSendOnBehalfUsers(int mailboxId);
        /// <summary>
        /// Each recipient Add/Remove pair here, for send-on-behalf users, accepted and rejected
        /// senders, full access and send-as, takes an ExchangeRecipientListDto and returns a
        /// StatusDto.
        /// </summary>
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
        LitigationHoldSettingsDto UpdateMailboxLitigationHoldSettings(LitigationHoldSettingsDto mbxlitigationHold);
        ExchangeRecipientListDto GetAllListsOfUserMailbox(int mailboxId);
        /// <summary>
        /// List membership changes take the same list DTO but return an ExchangeRecipientListDto
        /// instead of a status.
        /// </summary>
        ExchangeRecipientListDto AddUserMailboxToList(ExchangeRecipientListDto model);
        ExchangeRecipientListDto RemoveUserMailboxFromList(ExchangeRecipientListDto model);
        ExgMailboxDto GetExgMailboxDetails(int exgMailboxId, IUnitOfWork uow = null);
        ExchangeMailboxStatsDto GetUserStatistics(int mailboxId, IUnitOfWork uow = null);
        /// <summary>
        /// The feasibility check takes a recipient list and returns an ExchangeBulkUserListDto,
        /// while bulk creation takes an ExgBulkMailboxesDto plus a server role.
        /// </summary>
        ExchangeBulkUserListDto CheckBulkMailboxFeasibility(ExchangeRecipientListDto input);
        ExgBulkMailboxDto AddExgBulkMailbox(ExgBulkMailboxesDto inputDto, ServerRoleDto serverRoleDetails);
        /// <summary>
        /// Bulk editing takes no server role, unlike bulk creation.
        /// </summary>
        ExgBulkMailboxDto UpdateExgBulkMailbox(ExgEditBulkMailboxDto inputDto);
        /// <summary>
        /// Auto-reply set and get share ExchangeMailboxOutOfOfficeDto; the set reports only a
        /// status.
        /// </summary>
        StatusDto SetUserAutoReplyConfiguration(ExchangeMailboxOutOfOfficeDto mailboxOutOfOfficeDto);
        ExchangeMailboxOutOfOfficeDto GetMailboxAutoReplyConfiguration(int mailboxId);

        /// <summary>
        /// The members only the exchange/mailboxes routes call: the mailbox joins or leaves the
        /// lists named by address; a bulk run's size checked against the block size.
        /// </summary>
        ExchangeRecipientListDto AddUserMailboxToListCheck(int apiUserId, int mailboxId, System.Collections.Generic.List<IExchangeRecipient> lists);
        ExchangeRecipientListDto RemoveUserMailboxFromListCheck(int apiUserId, int mailboxId, System.Collections.Generic.List<IExchangeRecipient> lists);
        StatusDto CheckBulkProvisioningAgainstRdBlockSize(int apiUserId, int organizationId, int mailboxCount);

        /// <summary>
        /// What the resource-mailbox routes read: the resource mailbox, a row of the kernel, the
        /// owner's name and the recipients on the mailbox's lists completed.
        /// </summary>
        BRARENEX.Workflow.Apis.Models.Exchange.ExchangeResourceMailbox Retrieve(System.Linq.Expressions.Expression<System.Func<BRARENEX.Workflow.Apis.Models.Exchange.ExchangeResourceMailbox, bool>> where);
        /// <summary>
        /// The generic form accepts any class with a parameterless constructor; both overloads take
        /// the predicate as an expression tree rather than a compiled delegate.
        /// </summary>
        T Retrieve<T>(System.Linq.Expressions.Expression<System.Func<T, bool>> where) where T : class, new();
        /// <summary>
        /// The only member here that takes a DAL entity, ExgMailbox, instead of a DTO.
        /// </summary>
        string GetObjectOwnerName(BRARENEX.DAL.Entities.ExgMailbox mailbox);
        /// <summary>
        /// Each of these takes a List&lt;ExchangeRecipientDto&gt; and returns the same type.
        /// </summary>
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveMailboxSendOnBehalfUsersToMailboxDto(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxWhiteListDtoToExchangeRecipient(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxBlackListDtoToExchangeRecipient(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxFullAccessPermissionDtoToExchangeRecipient(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxSendAsPermissionOnMailboxAssociatedDtoToExchangeRecipient(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxGroupToDto(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxToDto(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
        System.Collections.Generic.List<ExchangeRecipientDto> RetrieveAllMailboxConatcToDto(System.Collections.Generic.List<ExchangeRecipientDto> recipients);
    
        /// <summary>
        /// Sync is by Exchange server id and returns the mailboxes as ExgMailboxDto items.
        /// </summary>
        System.Collections.Generic.IEnumerable<ExgMailboxDto> SyncMailboxes(int exchangeServerId);
        /// <summary>
        /// Takes no arguments and reports only a StatusDto.
        /// </summary>
        StatusDto SyncRemovedLinkMailboxes();
    }
}
