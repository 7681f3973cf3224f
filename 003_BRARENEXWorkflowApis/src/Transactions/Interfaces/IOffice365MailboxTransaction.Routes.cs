using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The forms the office365/mailboxes routes call: the mailbox is found within the owner (0: any); a change answers
    /// its problems by kind (none when done, "NotFoundError" when there is no such mailbox).
    /// </summary>
    public partial interface IOffice365MailboxTransaction
    {
        /// <summary>
        /// The caller (its user id) the transaction runs for.
        /// </summary>
        int InvokedFor { get; set; }

        Office365UserDetailsDto GetOffice365Mailbox(int ownerId, int mailboxId, bool activeOnly);

        ExgMailboxesDto GetAllExgMailboxs(int ownerId, ExgMailboxSearchDto searchDetails);

        ExchangeMailboxStatsDto GetOffice365UserMailboxStatistics(int mailboxId);

        Dictionary<string, List<string>> UpdateOffice365UserMailboxGeneralProperties(int ownerId, int mailboxId, UpdateUserGeneralPropertiesDto input);

        Dictionary<string, List<string>> ChangeOffice365UserMailboxPassword(int ownerId, int mailboxId, UserMailboxPasswordDto input);

        Dictionary<string, List<string>> AddOffice365ArchiveMailbox(int ownerId, int mailboxId, CreateArchiveMailboxDto input);

        ArchiveMailboxDetsDto GetOffice365ArchiveMailboxSettings(int ownerId, int mailboxId);

        Dictionary<string, List<string>> UpdateOffice365ArchiveMailboxStatus(int ownerId, int mailboxId, UpdateArchiveMailboxStatusDto input);

        UserMailboxEmailAddressesDto GetUserMailboxEmailAddresses(int ownerId, int mailboxId);

        Dictionary<string, List<string>> AddOfficeUserMailboxEmailAddresses(int ownerId, int mailboxId, AddUserMailboxEmailAddressDto input, out bool precheckFailed);

        Dictionary<string, List<string>> DeleteOfficeUserMailboxEmailAddresses(int ownerId, int mailboxId, DeleteUserMailboxEmailAddressDto input, out bool precheckFailed);

        Dictionary<string, List<string>> SetPrimaryEmailAddresses(int ownerId, int mailboxId, SetPrimaryEmailAddressDto input);

        ExchangeRecipientListDto GetUserSendOnBehalfUsers(int ownerId, int mailboxId);

        Dictionary<string, List<string>> AddUserSendOnBehalfUsers(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        Dictionary<string, List<string>> RemoveUserSendOnBehalfUsers(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        Dictionary<string, List<string>> UpdateOffice365UserMailboxAdvancedProperties(int ownerId, int mailboxId, UserMailboxAdvancedPropertiesDto input);

        ExchangeRecipientListDto GetUserAcceptedSenders(int ownerId, int mailboxId);

        Dictionary<string, List<string>> AddOfficeUserAcceptedSenders(int ownerId, int mailboxId, ExchangeRecipientListDto input);

        Dictionary<string, List<string>> RemoveOfficeUserAcceptedSenders(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        ExchangeRecipientListDto GetUserRejectedSenders(int ownerId, int mailboxId);

        Dictionary<string, List<string>> AddOfficeUserRejectedSenders(int ownerId, int mailboxId, ExchangeRecipientListDto input);

        Dictionary<string, List<string>> RemoveOfficeUserRejectedSenders(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        ExchangeRecipientListDto GetUserFullAccessPermission(int ownerId, int mailboxId);

        Dictionary<string, List<string>> AddOfficeUserFullAccessPermission(int ownerId, int mailboxId, ExchangeRecipientListDto input);

        Dictionary<string, List<string>> RemoveOfficeUserFullAccessPermission(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        ExchangeRecipientListDto GetUserSendAsPermission(int ownerId, int mailboxId);

        Dictionary<string, List<string>> AddOfficeUserSendAsPermission(int ownerId, int mailboxId, ExchangeRecipientListDto input);

        Dictionary<string, List<string>> RemoveOfficeUserSendAsPermission(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        ExchangeMailboxForwardingDto GetUserForwardingAddress(int ownerId, int mailboxId);

        Dictionary<string, List<string>> UpdateOfficeUserForwardingAddress(int ownerId, int mailboxId, ExchangeMailboxForwardingDto input);

        ExchangeRecipientListDto GetListOfUserMailbox(int mailboxId);

        Dictionary<string, List<string>> AddUserMailboxToList(int ownerId, int mailboxId, ExchangeRecipientListDto input);

        Dictionary<string, List<string>> RemoveUserMailboxFromList(int ownerId, ExchangeRecipientListDto input, int mailboxId);

        LitigationHoldSettingsDto GetMailboxLitigationHoldSettings(int ownerId, int mailboxId);

        Dictionary<string, List<string>> UpdateMailboxLitigationHoldSettings(int ownerId, int mailboxId, LitigationHoldSettingsDto input);

        Dictionary<string, List<string>> UpdateOffice365UserMailboxASync(int ownerId, int mailboxId, UpdateMailboxASyncDto input);

        Office365UserDetailsDto GetOffice365UserMailboxASync(int ownerId, int mailboxId);
    }
}
