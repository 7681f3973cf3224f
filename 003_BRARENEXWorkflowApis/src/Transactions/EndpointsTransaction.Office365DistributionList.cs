using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 Exchange Online distribution lists

        public EndpointModel GetEndpoint(int endpointId)
        {
            return GetEndpoint(endpointId, null);
        }

        public EndpointModel GetEndpoint(int endpointId, string exchangeOrgName)
        {
            Organization organization;
            using (var scope = new UnitOfWorkScope(true))
            {
                organization = endpointId > 0
                    ? scope.Repository<Organization>().GetById(endpointId)
                    : scope.Repository<Organization>().FirstOrDefault(o => o.IsO365Organization && exchangeOrgName != null && string.Equals(o.SystemName, exchangeOrgName, StringComparison.OrdinalIgnoreCase));
            }
            return organization == null || !organization.IsO365Organization
                ? null
                : new EndpointModel { EWSService = new ExchangeOnlineListService(this, organization.OrganizationId) };
        }

        #endregion
    }

    /// <summary>
    /// An endpoint a distribution list is kept at: Exchange Online of an Office 365 organization's tenant.
    /// </summary>
    public class EndpointModel
    {
        public ExchangeOnlineListService EWSService { get; set; }
    }

    /// <summary>
    /// A distribution group as its tenant made it: its identity and address.
    /// </summary>
    public class DistributionGroup
    {
        public DistributionGroupIdentity Identity { get; set; }
        public string PrimarySmtpAddress { get; set; }
    }

    public class DistributionGroupIdentity
    {
        /// <summary>
        /// The group's identity in its tenant (its object id).
        /// </summary>
        public string DistinguishedName { get; set; }
    }

    /// <summary>
    /// The distribution lists of an Office 365 organization's tenant, through the Office 365 endpoint of its role
    /// (Exchange Online). A list is named in its tenant by its address; a call its tenant refuses is raised
    /// (HCException) with the tenant's message.
    /// </summary>
    public class ExchangeOnlineListService
    {
        private readonly EndpointsTransaction _endpoints;
        private readonly int _organizationId;

        public ExchangeOnlineListService(EndpointsTransaction endpoints, int organizationId)
        {
            _endpoints = endpoints;
            _organizationId = organizationId;
        }

        #region Lists

        public DistributionGroup AddExchangeDistributionList(ExchangeDistributionListDto listDetails)
        {
            var address = listDetails.MailNickname;
            var alias = string.IsNullOrEmpty(listDetails.Alias) ? address?.Split('@')[0] : listDetails.Alias;
            var status = Change(new ExchangeGroupSettingPDto { Name = alias, Alias = alias, DisplayName = listDetails.DisplayName, PrimarySmtpAddress = address }, (endpoint, group) => endpoint.CreateList(group));
            return new DistributionGroup { Identity = new DistributionGroupIdentity { DistinguishedName = status.StatusResult }, PrimarySmtpAddress = address };
        }

        public ExchangeDistributionListDto GetDistributionList(ExchangeDistributionListDto list)
        {
            var lists = Read(GroupOf(list), (endpoint, group) => endpoint.GetAllLists(group));
            var found = lists?.Groups?.FirstOrDefault(g => string.Equals(g.PrimarySmtpAddress, list.EmailAddress, StringComparison.OrdinalIgnoreCase))
                        ?? throw new HCException(Messages.Failure);
            list.DisplayName = found.DisplayName;
            list.Alias = found.Alias;
            list.ListAdmin = found.ManagedBy;
            list.IsSuccess = true;
            return list;
        }

        public void DeleteDistributionList(ExchangeDistributionListDto list)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.RemoveList(group));
        }

        /// <summary>
        /// The list's administrator (its first ManagedBy) replaces the one of that identity.
        /// </summary>
        public void UpdateDlAdmin(string oldAdminIdentity, ExchangeDistributionListDto list)
        {
            var group = GroupOf(list);
            group.Member = oldAdminIdentity;
            group.ManagedBy = list.ManagedBy?.FirstOrDefault();
            Change(group, (endpoint, g) => endpoint.UpdateListAdministrator(g));
        }

        #endregion

        #region Members

        public ExchangeDistributionListMembersDto GetExchangeDlMembers(ExchangeDistributionListDto list)
        {
            var members = Read(GroupOf(list), (endpoint, group) => endpoint.GetListMembers(group))?.Members ?? new List<string>();
            return new ExchangeDistributionListMembersDto
            {
                ExchangeDistributionListId = list.ExchangeDistributionListId,
                Members = members,
                ExchangeRecipients = members.Select(m => new ExchangeRecipientDto { EmailAddress = m }).ToList(),
                IsSuccess = true
            };
        }

        public void AddExchangeDlMembers(ExchangeDistributionListDto list, List<string> members)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.AddMemberToListBulk(group, new MemberListPDto { Members = members }));
        }

        public void RemoveExchangeDLMembers(ExchangeDistributionListDto list, List<string> members)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.RemoveMemberFromListBulk(group, new MemberListPDto { Members = members }));
        }

        #endregion

        #region Senders and permissions

        public ExchangeRecipientListDto GetExchangeDLAcceptedSenders(ExchangeDistributionListDto list)
        {
            return Recipients(list, Read(GroupOf(list), (endpoint, group) => endpoint.GetListAcceptedSenders(group))?.Recipients);
        }

        public void AddExchangeDLAcceptedSenders(ExchangeDistributionListDto list, List<string> senders)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.AddListAcceptedSenders(group, RecipientsOf(senders)));
        }

        public void RemoveExchangeDLAcceptedSenders(ExchangeDistributionListDto list, List<string> senders)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.RemoveListAcceptedSenders(group, RecipientsOf(senders)));
        }

        public ExchangeRecipientListDto GetExchangeDLRejectedSenders(ExchangeDistributionListDto list)
        {
            return Recipients(list, Read(GroupOf(list), (endpoint, group) => endpoint.GetListRejectedSenders(group))?.Recipients);
        }

        public void AddExchangeDLRejectedSenders(ExchangeDistributionListDto list, List<string> senders)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.AddListRejectedSenders(group, RecipientsOf(senders)));
        }

        public void RemoveExchangeDLRejectedSenders(ExchangeDistributionListDto list, List<string> senders)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.RemoveListRejectedSenders(group, RecipientsOf(senders)));
        }

        public ExchangeRecipientListDto GetExchangeDLSendOnBehalfUsers(ExchangeDistributionListDto list)
        {
            return Recipients(list, Read(GroupOf(list), (endpoint, group) => endpoint.GetListsSendOnBehalfUsers(group))?.Recipients);
        }

        public void AddExchangeDLSendOnBehalfUsers(ExchangeDistributionListDto list, List<string> users)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.AddListSendOnBehalfUsers(group, RecipientsOf(users)));
        }

        public void RemoveExchangeDLSendOnBehalfUsers(ExchangeDistributionListDto list, List<string> users)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.RemoveListSendOnBehalfUsers(group, RecipientsOf(users)));
        }

        public ExchangeRecipientListDto GetExchangeDLSendAsPermission(ExchangeDistributionListDto list)
        {
            return Recipients(list, Read(GroupOf(list), (endpoint, group) => endpoint.GetListSendAsPermission(group))?.Users);
        }

        public void AddExchangeDLSendAsPermission(ExchangeDistributionListDto list, List<string> users)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.AddListSendAsPermission(group, RecipientsOf(users)));
        }

        public void RemoveExchangeDLSendAsPermission(ExchangeDistributionListDto list, List<string> users)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.RemoveListSendAsPermission(group, RecipientsOf(users)));
        }

        #endregion

        #region Addresses and settings

        public RecipientEmailAddressesDto GetExchangeDLEmailAddress(ExchangeDistributionListDto list)
        {
            var addresses = Read(GroupOf(list), (endpoint, group) => endpoint.GetListEmailAddresses(group)) ?? new EmailAddressListPDto();
            return new RecipientEmailAddressesDto
            {
                RecipientId = list.ExchangeDistributionListId,
                EmailAddresses = (addresses.EmailAddresses ?? new List<string>()).Select(a => new RecipientEmailAddressDto
                {
                    EmailAddress = a, IsPrimary = string.Equals(a, addresses.PrimaryEmailAddress, StringComparison.OrdinalIgnoreCase)
                }).ToList(),
                IsSuccess = true
            };
        }

        public void AddExchangeDLEmailAddress(ExchangeDistributionListDto list, ExchangeMailDomain domain, string address)
        {
            var group = GroupOf(list);
            group.EmailAddress = AddressIn(domain, address);
            Change(group, (endpoint, g) => endpoint.AddListEmailAddress(g));
        }

        public void DeleteExchangeDLEmailAddress(ExchangeDistributionListDto list, string address)
        {
            var group = GroupOf(list);
            group.EmailAddress = address;
            Change(group, (endpoint, g) => endpoint.DeleteListEmailAddress(g));
        }

        public void SetExchangeDLPrimarySMTPEmailAddress(ExchangeDistributionListDto list, ExchangeMailDomain domain, string address)
        {
            var group = GroupOf(list);
            group.EmailAddress = AddressIn(domain, address);
            Change(group, (endpoint, g) => endpoint.SetListPrimaryEmailAddress(g));
        }

        public ExchangeDistributionListAdvancePropertiesDto GetExchangeListSettings(ExchangeDistributionListDto list)
        {
            var settings = Read(GroupOf(list), (endpoint, group) => endpoint.GetListSettings(group)) ?? new ExchAdvancePropertiesPDto();
            return new ExchangeDistributionListAdvancePropertiesDto
            {
                ExchangeDistributionListId = list.ExchangeDistributionListId,
                DisplayName = list.DisplayName,
                OrganizationId = list.OrganizationId,
                IsHideFromList = settings.HideFromAddressBook,
                MaxReceiveSizeInKB = settings.MaxIncomingMsgSize,
                IsSuccess = true
            };
        }

        /// <summary>
        /// The list's settings its tenant keeps: hidden from the address book, the largest message it receives.
        /// </summary>
        public void UpdateListSettings(ExchangeDistributionListDto list)
        {
            Change(GroupOf(list), (endpoint, group) => endpoint.UpdateListSettings(group, new ExchAdvancePropertiesPDto
            {
                HideFromAddressBook = list.HiddenFromAddressListsEnabled, MaxIncomingMsgSize = list.MaxReceiveSizeInKB
            }));
        }

        #endregion

        #region Helpers

        private static ExchangeGroupSettingPDto GroupOf(ExchangeDistributionListDto list)
        {
            return new ExchangeGroupSettingPDto { Name = list.Alias, Alias = list.Alias, DisplayName = list.DisplayName, PrimarySmtpAddress = list.EmailAddress, Identity = list.AlfrescoId };
        }

        private static string AddressIn(ExchangeMailDomain domain, string address)
        {
            return domain == null || string.IsNullOrEmpty(domain.MailDomain) ? address : address?.Split('@')[0] + "@" + domain.MailDomain;
        }

        private static ExchangeRecipientListPDto RecipientsOf(List<string> addresses)
        {
            return new ExchangeRecipientListPDto { Recipients = addresses ?? new List<string>() };
        }

        private static ExchangeRecipientListDto Recipients(ExchangeDistributionListDto list, List<string> addresses)
        {
            return new ExchangeRecipientListDto
            {
                ListId = list.ExchangeDistributionListId,
                RecipientList = addresses ?? new List<string>(),
                ExchangeRecipients = (addresses ?? new List<string>()).Select(a => new ExchangeRecipientDto { EmailAddress = a }).ToList(),
                IsSuccess = true
            };
        }

        private T Read<T>(ExchangeGroupSettingPDto group, Func<IOffice365Endpoint, ExchangeGroupSettingPDto, T> read)
        {
            return _endpoints.Office365Tenant(_organizationId, (endpoint, settings, customerId) =>
            {
                group.Settings = settings;
                group.CustomerId = customerId;
                return read(endpoint, group);
            });
        }

        private StatusPDto Change(ExchangeGroupSettingPDto group, Func<IOffice365Endpoint, ExchangeGroupSettingPDto, StatusPDto> change)
        {
            var status = Read(group, change);
            if (status == null || !status.IsSucceed)
                throw new HCException(status?.StatusMessage ?? Messages.Failure);
            return status;
        }

        #endregion
    }
}
