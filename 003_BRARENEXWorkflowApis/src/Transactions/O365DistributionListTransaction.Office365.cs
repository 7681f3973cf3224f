using System;
using System.Net;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The calls of the office365/distribution-lists routes: each names the organization the route resolved (the list's
    /// own, when the caller has rights over its owner), and reaches only a list of that organization (another's is
    /// answered as not found); the list's row is kept beside its tenant.
    /// </summary>
    public partial class O365DistributionListTransaction
    {
        #region Lists

        /// <summary>
        /// Makes the list (MailNickname: its address) in the tenant of the organization given and keeps its row.
        /// </summary>
        public AddedEntityDto AddExDistibutionList(ExchangeDistributionListDto input, int apiUserId)
        {
            Organization organization;
            using (var scope = new UnitOfWorkScope(true))
            {
                organization = scope.Repository<Organization>().GetById(input.OrganizationId);
            }
            if (organization == null)
                return StatusDto.CreateInstance<AddedEntityDto>((int)HttpStatusCode.NotFound, Resources.Messages.OrganizationNotFound);
            input.OrganizationId = organization.OrganizationId;
            input.EndpointId = organization.OrganizationId;
            input.Alias = input.MailNickname?.Split('@')[0];
            var made = AddExchangeDistributionList(input);
            if (made.HttpStatus != 0 && !made.IsSuccess)
                return StatusDto.CreateInstance<AddedEntityDto>((int)made.HttpStatus, made.Message);
            using (var scope = new UnitOfWorkScope())
            {
                var row = scope.Repository<Office365DistributionList>().Insert(new Office365DistributionList
                {
                    OrganizationId = organization.OrganizationId,
                    OwnerId = organization.OwnerId,
                    DisplayName = input.DisplayName,
                    Alias = input.Alias,
                    EmailAddress = made.ListEmailAddress,
                    ObjectId = made.ListDN,
                    AddedBy = apiUserId,
                    AddedOn = DateTime.UtcNow
                });
                scope.Complete();
                return new AddedEntityDto { Id = row.Office365DistributionListId, IsSuccess = true, Message = Resources.Messages.Success };
            }
        }

        /// <summary>
        /// The organization's lists, a page at a time.
        /// </summary>
        public ListResult<ExchangeDistributionListDto> GetAllExDistibutionLists(int organizationId, ExchangeDistributionListSearchDto searchDto, int apiUserId)
        {
            searchDto.OrganizationId = organizationId;
            searchDto.EndpointId = organizationId;
            var lists = GetAllExchangeDistributionLists(searchDto);
            if (lists.HttpStatus != 0 && !lists.IsSuccess)
                return StatusDto.CreateInstance<ListResult<ExchangeDistributionListDto>>((int)lists.HttpStatus, lists.Message);
            return new ListResult<ExchangeDistributionListDto> { Results = lists.DistributionList, TotalRecords = lists.TotalRecords, IsSuccess = true };
        }

        public ExchangeDistributionListDto GetOffice365DistibutionListInfo(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetExchangeDistributionListDetails(listId), ExchangeDistributionListDto.CreateInstance);
        }

        /// <summary>
        /// Deletes the list in its tenant (the deletion recorded) and its row.
        /// </summary>
        public StatusDto DeleteOffice365DistibutionListInfo(int listId, int organizationId, int apiUserId)
        {
            var status = InOrganization(listId, organizationId, () => DeleteExchangeDistributionList(listId, apiUserId), StatusDto.CreateInstance);
            if (status.IsSuccess)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    scope.Repository<Office365DistributionList>().DeleteById(listId);
                    scope.Complete();
                }
            }
            return status;
        }

        /// <summary>
        /// Replaces the list's administrator, kept in its row too.
        /// </summary>
        public StatusDto UpdateExDistibutionListAdmin(UpdateExchangeDLAdminDto input, int apiUserId)
        {
            var status = InOrganization(input.ExchangeDistributionListId, input.OrganizationId, () => UpdateExchangeDLAdministrator(input), StatusDto.CreateInstance);
            if (status.IsSuccess)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var row = scope.Repository<Office365DistributionList>().GetById(input.ExchangeDistributionListId);
                    row.ListAdmin = input.ListAdmin;
                    scope.Repository<Office365DistributionList>().Update(row);
                    scope.Complete();
                }
            }
            return status;
        }

        #endregion

        #region Members

        public ExchangeDistributionListMembersDto GetOffice365ListMembers(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetExchangeListMembers(listId), ExchangeDistributionListMembersDto.CreateInstance);
        }

        /// <summary>
        /// Adds the members (their addresses) to the list.
        /// </summary>
        public StatusDto UpdateExchangeListMembers(int listId, ExchangeDistributionListMembersDto membersDto, int organizationId, int apiUserId)
        {
            membersDto.ExchangeDistributionListId = listId;
            return InOrganization(listId, organizationId, () => AddExchangeDLMembers(membersDto), StatusDto.CreateInstance);
        }

        public StatusDto RemoveListExchangeListMembers(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => RemoveExchangeListMembers(listDet), StatusDto.CreateInstance);
        }

        #endregion

        #region Senders, permissions, addresses and settings

        public ExchangeRecipientListDto GetListAcceptedSenders(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetListAcceptedSenders(listId), ExchangeRecipientListDto.CreateInstance);
        }

        public StatusDto AddListAcceptedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => AddListAcceptedSenders(listDet), StatusDto.CreateInstance);
        }

        public StatusDto RemoveListAcceptedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => RemoveListAcceptedSenders(listDet), StatusDto.CreateInstance);
        }

        public ExchangeRecipientListDto GetListRejectedSenders(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetListRejectedSenders(listId), ExchangeRecipientListDto.CreateInstance);
        }

        public StatusDto AddListRejectedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => AddListRejectedSenders(listDet), StatusDto.CreateInstance);
        }

        public StatusDto RemoveListRejectedSenders(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => RemoveListRejectedSenders(listDet), StatusDto.CreateInstance);
        }

        public ExchangeRecipientListDto GetListSendOnBehalfUsers(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetListsSendOnBehalfUsers(listId), ExchangeRecipientListDto.CreateInstance);
        }

        public StatusDto AddListSendOnBehalfUsers(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => AddListSendOnBehalfUsers(listDet), StatusDto.CreateInstance);
        }

        public StatusDto RemoveListSendOnBehalfUsers(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => RemoveListSendOnBehalfUsers(listDet), StatusDto.CreateInstance);
        }

        public StatusDto AddListSendAsPermission(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => AddListSendAsPermission(listDet), StatusDto.CreateInstance);
        }

        public StatusDto RemoveListSendAsPermission(ExchangeRecipientListDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.ListId, organizationId, () => RemoveListSendAsPermission(listDet), StatusDto.CreateInstance);
        }

        public ExchangeRecipientListDto GetListSendAsPermission(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetListSendAsPermission(listId), ExchangeRecipientListDto.CreateInstance);
        }

        public RecipientEmailAddressesDto GetListEmailAddresses(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetListEmailAddresses(listId), RecipientEmailAddressesDto.CreateInstance);
        }

        public StatusDto AddListEmailAddress(AddRecipientEmailAddressDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.RecipientId, organizationId, () => AddListEmailAddress(listDet), StatusDto.CreateInstance);
        }

        public StatusDto DeleteListEmailAddress(DeleteRecipientEmailAddressDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.RecipientId, organizationId, () => DeleteListEmailAddress(listDet), StatusDto.CreateInstance);
        }

        public StatusDto SetListPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto listDet, int organizationId, int apiUserId)
        {
            return InOrganization(listDet.RecipientId, organizationId, () => SetListPrimaryEmailAddress(listDet), StatusDto.CreateInstance);
        }

        public ExchangeDistributionListAdvancePropertiesDto GetListProperties(int listId, int organizationId, int apiUserId)
        {
            return InOrganization(listId, organizationId, () => GetListSettings(listId), ExchangeDistributionListAdvancePropertiesDto.CreateInstance);
        }

        public ExchangeDistributionListAdvancePropertiesDto UpdateListSettings(int listId, ExchangeDistributionListAdvancePropertiesDto listDet, int organizationId, int apiUserId)
        {
            listDet.ExchangeDistributionListId = listId;
            return InOrganization(listId, organizationId, () => UpdateListSettings(listDet), ExchangeDistributionListAdvancePropertiesDto.CreateInstance);
        }

        /// <summary>
        /// The organization of the list of that id; 0 when there is none.
        /// </summary>
        public int GetListOrganizationId(int listId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Office365DistributionList>().GetById(listId)?.OrganizationId ?? 0;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The call's answer when the list is the organization's; else not found.
        /// </summary>
        private static T InOrganization<T>(int listId, int organizationId, Func<T> call, Func<int, string, T> refused)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var row = scope.Repository<Office365DistributionList>().GetById(listId);
                if (row == null || row.OrganizationId != organizationId)
                    return refused((int)HttpStatusCode.NotFound, MessageConstants.ListNotFound);
            }
            return call();
        }

        #endregion
    }
}
