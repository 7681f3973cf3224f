/*
 * Declares the Exchange distribution list operations in two sets. The first set addresses a list
 * by id or by a DTO alone. It covers creation, listing, the list administrator, members, accepted
 * and rejected senders, send-on-behalf and send-as permissions, email addresses, settings and
 * deletion. The second set, inside the region, repeats most of these with an organization id and
 * the acting API user's id added to every call. That set returns AddedEntityDto and ListResult for
 * creation and listing.
 */
using System.Runtime.CompilerServices;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IO365DistributionListTransaction
    {
        ExchangeDistributionListDto AddExchangeDistributionList(ExchangeDistributionListDto listDetails);

        ExchangeDistributionListsDto GetAllExchangeDistributionLists(ExchangeDistributionListSearchDto searchDetails);

        /// <summary>
        /// The administrator change goes through its own DTO, separate from the list DTO used for
        /// creation.
        /// </summary>
        StatusDto UpdateExchangeDLAdministrator(UpdateExchangeDLAdminDto listAdminDto);

        ExchangeDistributionListDto GetExchangeDistributionListDetails(int listId);

        ExchangeDistributionListMembersDto GetExchangeListMembers(int listId);

        /// <summary>
        /// Members are added with an ExchangeDistributionListMembersDto, while
        /// RemoveExchangeListMembers takes an ExchangeRecipientListDto.
        /// </summary>
        StatusDto AddExchangeDLMembers(ExchangeDistributionListMembersDto listMembersDetails);

        ExchangeRecipientListDto GetListAcceptedSenders(int listId);

        StatusDto AddListAcceptedSenders(ExchangeRecipientListDto listDet);

        StatusDto RemoveListAcceptedSenders(ExchangeRecipientListDto listDet);

        ExchangeRecipientListDto GetListRejectedSenders(int listId);

        StatusDto AddListRejectedSenders(ExchangeRecipientListDto listDet);

        StatusDto RemoveListRejectedSenders(ExchangeRecipientListDto listDet);


        /// <summary>
        /// The name here is GetListsSendOnBehalfUsers, with a plural Lists, unlike the second set's
        /// GetListSendOnBehalfUsers.
        /// </summary>
        ExchangeRecipientListDto GetListsSendOnBehalfUsers(int listId);

        StatusDto RemoveListSendOnBehalfUsers(ExchangeRecipientListDto listDet);

        StatusDto AddListSendOnBehalfUsers(ExchangeRecipientListDto listDet);

        StatusDto AddListSendAsPermission(ExchangeRecipientListDto listDet);

        StatusDto RemoveListSendAsPermission(ExchangeRecipientListDto listDet);

        ExchangeRecipientListDto GetListSendAsPermission(int listId);

        RecipientEmailAddressesDto GetListEmailAddresses(int listId);

        StatusDto AddListEmailAddress(AddRecipientEmailAddressDto listDet);

        StatusDto DeleteListEmailAddress(DeleteRecipientEmailAddressDto listDet);

        StatusDto SetListPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto listDet);

        ExchangeDistributionListAdvancePropertiesDto GetListSettings(int listId);
        /// <summary>
        /// Returns the settings DTO rather than a StatusDto, unlike most changes in this set.
        /// </summary>
        ExchangeDistributionListAdvancePropertiesDto UpdateListSettings(ExchangeDistributionListAdvancePropertiesDto listSettings);
        StatusDto RemoveExchangeListMembers(ExchangeRecipientListDto listDet);
        /// <summary>
        /// The only first-set call that also takes the acting API user's id, passed after the list
        /// id.
        /// </summary>
        StatusDto DeleteExchangeDistributionList(int distributionlistId,int apiUserId);

        /// <summary>
        /// The organization of the list of that id; 0 when there is none.
        /// </summary>
        int GetListOrganizationId(int listId);

        #region The office365/distribution-lists routes' calls: each on a list of the organization given

        /// <summary>
        /// Returns an AddedEntityDto rather than the list DTO returned by the first set's
        /// AddExchangeDistributionList.
        /// </summary>
        AddedEntityDto AddExDistibutionList(ExchangeDistributionListDto input, int apiUserId);
        /// <summary>
        /// Takes the organization id first and the search DTO second. Returns a ListResult of list
        /// DTOs instead of an ExchangeDistributionListsDto.
        /// </summary>
        ListResult<ExchangeDistributionListDto> GetAllExDistibutionLists(int organizationId, ExchangeDistributionListSearchDto searchDto, int apiUserId);
        StatusDto UpdateExDistibutionListAdmin(UpdateExchangeDLAdminDto input, int apiUserId);
        ExchangeDistributionListDto GetOffice365DistibutionListInfo(int listId, int organizationId, int apiUserId);
        StatusDto DeleteOffice365DistibutionListInfo(int listId, int organizationId, int apiUserId);
        ExchangeDistributionListMembersDto GetOffice365ListMembers(int listId, int organizationId, int apiUserId);
        /// <summary>
        /// Takes the list id separately from the members DTO, whereas the first set's
        /// AddExchangeDLMembers takes only the DTO.
        /// </summary>
        StatusDto UpdateExchangeListMembers(int listId, ExchangeDistributionListMembersDto membersDto, int organizationId, int apiUserId);
        StatusDto RemoveListExchangeListMembers(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        /// <summary>
        /// This method and the sender, permission and email address methods after it reuse
        /// first-set names as overloads. The compiler picks one by the extra organizationId and
        /// apiUserId arguments, so a call with only the list id or DTO reaches the first set.
        /// </summary>
        ExchangeRecipientListDto GetListAcceptedSenders(int listId, int organizationId, int apiUserId);
        StatusDto AddListAcceptedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        StatusDto RemoveListAcceptedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        ExchangeRecipientListDto GetListRejectedSenders(int listId, int organizationId, int apiUserId);
        StatusDto AddListRejectedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        StatusDto RemoveListRejectedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        /// <summary>
        /// Its first-set counterpart is spelled GetListsSendOnBehalfUsers, so this is a separate
        /// method, not an overload of it.
        /// </summary>
        ExchangeRecipientListDto GetListSendOnBehalfUsers(int listId, int organizationId, int apiUserId);
        StatusDto AddListSendOnBehalfUsers(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        StatusDto RemoveListSendOnBehalfUsers(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        StatusDto AddListSendAsPermission(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        StatusDto RemoveListSendAsPermission(ExchangeRecipientListDto listDet, int organizationId, int apiUserId);
        ExchangeRecipientListDto GetListSendAsPermission(int listId, int organizationId, int apiUserId);
        RecipientEmailAddressesDto GetListEmailAddresses(int listId, int organizationId, int apiUserId);
        StatusDto AddListEmailAddress(AddRecipientEmailAddressDto listDet, int organizationId, int apiUserId);
        StatusDto DeleteListEmailAddress(DeleteRecipientEmailAddressDto listDet, int organizationId, int apiUserId);
        StatusDto SetListPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto listDet, int organizationId, int apiUserId);
        /// <summary>
        /// Returns the same DTO type as the first set's GetListSettings, under a different name.
        /// </summary>
        ExchangeDistributionListAdvancePropertiesDto GetListProperties(int listId, int organizationId, int apiUserId);
        /// <summary>
        /// Overloads the first-set UpdateListSettings; the separate list id and the two trailing
        /// ids tell them apart.
        /// </summary>
        ExchangeDistributionListAdvancePropertiesDto UpdateListSettings(int listId, ExchangeDistributionListAdvancePropertiesDto listDet, int organizationId, int apiUserId);

        #endregion

    }
}
