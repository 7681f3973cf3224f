/*
 * Declares the operations on Exchange distribution lists: creating, finding, reading and deleting
 * lists, and managing their members, administrators, sender restrictions, send-as and
 * send-on-behalf users, e-mail addresses and advanced settings. Reads take an int list id. Most
 * changes take a DTO and return a StatusDto. The sender and permission lists share one shape,
 * ExchangeRecipientListDto, so what a Get returns has the same type as what the matching Add or
 * Remove takes.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeDistributionListTransaction
    {
        /// <summary>
        /// Returns the same DTO type it takes, unlike most writes here, which return only a
        /// StatusDto.
        /// </summary>
        ExchangeDistributionListDto AddExchangeDistributionList(ExchangeDistributionListDto listDetails);
        ExchangeDistributionListsDto GetAllExchangeDistributionLists(ExchangeDistributionListSearchDto searchDetails);
        /// <summary>
        /// Takes a single-administrator DTO, while the methods at the end of the interface add,
        /// remove and read administrators through the plural
        /// ExchangeDistributionLisAdministratorsDto.
        /// </summary>
        StatusDto UpdateExchangeDLAdministrator(UpdateExchangeDLAdminDto listAdminDto);
        ExchangeDistributionListDto GetExchangeDistributionListDetails(int listId);
        ExchangeDistributionListMembersDto GetExchangeListMembers(int listId);
        /// <summary>
        /// Adding members uses the same ExchangeDistributionListMembersDto that
        /// GetExchangeListMembers returns. Removing members, further down, takes an
        /// ExchangeRecipientListDto instead, so the two member calls do not accept one shared
        /// object.
        /// </summary>
        StatusDto AddExchangeDLMembers(ExchangeDistributionListMembersDto listMembersDetails);
        /// <summary>
        /// Accepted, rejected, send-on-behalf and send-as lists are all read by list id into an
        /// ExchangeRecipientListDto, and changed through Add and Remove calls that take that same
        /// type.
        /// </summary>
        ExchangeRecipientListDto GetListAcceptedSenders(int listId);
        StatusDto AddListAcceptedSenders(ExchangeRecipientListDto listDet);
        StatusDto RemoveListAcceptedSenders(ExchangeRecipientListDto listDet);
        ExchangeRecipientListDto GetListRejectedSenders(int listId);
        StatusDto AddListRejectedSenders(ExchangeRecipientListDto listDet);
        StatusDto RemoveListRejectedSenders(ExchangeRecipientListDto listDet);
        ExchangeRecipientListDto GetListsSendOnBehalfUsers(int listId);
        StatusDto RemoveListSendOnBehalfUsers(ExchangeRecipientListDto listDet);
        StatusDto AddListSendOnBehalfUsers(ExchangeRecipientListDto listDet);
        StatusDto AddListSendAsPermission(ExchangeRecipientListDto listDet);
        StatusDto RemoveListSendAsPermission(ExchangeRecipientListDto listDet);
        ExchangeRecipientListDto GetListSendAsPermission(int listId);
        /// <summary>
        /// The address calls use the shared recipient address DTOs, which mail contacts and public
        /// folders use as well.
        /// </summary>
        RecipientEmailAddressesDto GetListEmailAddresses(int listId);
        StatusDto AddListEmailAddress(AddRecipientEmailAddressDto listDet);
        StatusDto DeleteListEmailAddress(DeleteRecipientEmailAddressDto listDet);
        StatusDto SetListPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto listDet);
        ExchangeDistributionListAdvancePropertiesDto GetListSettings(int listId);
        /// <summary>
        /// Returns the settings DTO type rather than a StatusDto.
        /// </summary>
        ExchangeDistributionListAdvancePropertiesDto UpdateListSettings(ExchangeDistributionListAdvancePropertiesDto listSettings);
        StatusDto RemoveExchangeListMembers(ExchangeRecipientListDto listDet);
        /// <summary>
        /// Takes the acting API user's id next to the list id, like the other deletes of these
        /// interfaces.
        /// </summary>
        StatusDto DeleteExchangeDistributionList(int distributionlistId, int apiUserId);
        ExchangeDistributionLisAdministratorsDto GetExchangeListAdministrators(int listId);
        StatusDto AddExchangeListAdministrators(ExchangeDistributionLisAdministratorsDto listAdmins);
        StatusDto RemoveExchangeListAdministrators(ExchangeDistributionLisAdministratorsDto listAdmins);
        ExchangeDistributionListsDto GetExchangeListsByAdministrator(GetExchangeDistributionListByAdministratorDto administratorDto);
        IsUserListMemberOutputDto IsUserDistributionListMember(IsUserListMemberDto memberDto);
    }
}
