using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using HC.Common.HC.Constants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The routes' side of the Office 365 resource mailboxes: each takes the route's mailbox id and the caller, answers
    /// 404 for a mailbox (or organization) there is none of, and otherwise the work's result with its status code. The
    /// settings a resource mailbox shares with a user mailbox are the user mailbox transaction's.
    /// </summary>
    public partial class Office365ResourceMailboxTransaction
    {
        #region Fields

        private const string ResourceMailboxNotFound = "There is no such resource mailbox.";
        private const string ResourceMailboxExists = "The organization has a mailbox of this address already.";
        private const string MailDomainNotFound = "The organization has no such mail domain.";
        private const string CountryNotFound = "There is no such country.";
        private const string NameRequired = "The mailbox needs a name (SystemName).";

        /// <summary>
        /// The mapper of the resource mailboxes' rows.
        /// </summary>
        public new AutoMapper.IMapper Mapper { get; set; } = new AutoMapper.MapperConfiguration(cfg => cfg.AddProfile<Profiles.Office365ResourceMailboxProfile>()).CreateMapper();

        private IOffice365MailboxTransaction _mailboxes;

        /// <summary>
        /// The user mailbox transaction; one is made on first use when none was supplied.
        /// </summary>
        public IOffice365MailboxTransaction Mailboxes
        {
            get { return _mailboxes ?? (_mailboxes = new Office365MailboxTransaction()); }
            set { _mailboxes = value; }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// What is logged of a fault: the transaction and the fault's message.
        /// </summary>
        private string GetFaultMessage(Exception exception)
        {
            return GetType().Name + ": " + exception.GetBaseException().Message;
        }

        private static ProcessResponse Answer(int responseCode, object response)
        {
            return new ProcessResponse { ResponseCode = responseCode, Response = response };
        }

        private static ProcessResponse Refused(int responseCode, string message)
        {
            return Answer(responseCode, new StatusDto { IsSuccess = false, ErrorCode = message, Message = message });
        }

        /// <summary>
        /// The work's result for the resource mailbox: 404 when there is no such resource mailbox, 409 when the
        /// work's status or the tenant refused, else the code given.
        /// </summary>
        private ProcessResponse ForMailbox(int mailboxId, Func<ExchangeMailbox, object> work, int responseCode = StatusCodes.Status200OK)
        {
            var mailbox = DbRepository.ExchangeMailboxes.FirstOrDefault(m => m.ExchangeMailboxId == mailboxId && m.UserType == HC_CommonConstants.UTYPE_RESOURCE_MAILBOX);
            if (mailbox == null)
                return Refused(StatusCodes.Status404NotFound, ResourceMailboxNotFound);
            object response;
            try
            {
                response = work(mailbox);
            }
            catch (Exception exception) when (exception is HCException || exception is FaultException)
            {
                return Refused(StatusCodes.Status409Conflict, exception.Message);
            }
            var status = response as StatusDto;
            return status != null && !status.IsSuccess && !string.IsNullOrEmpty(status.Message)
                ? Answer(StatusCodes.Status409Conflict, status)
                : Answer(responseCode, response);
        }

        /// <summary>
        /// The recipients' list of the mailbox for the user mailbox transaction and the delegate and policy lists:
        /// the mailboxes named by their ids, by address, user name and domain.
        /// </summary>
        private static ExchangeRecipientListDto RecipientsOf(int mailboxId, IList<int> mailboxIds, ApiUserDto user)
        {
            var recipients = (mailboxIds ?? new List<int>()).Select(id => DbRepository.ExchangeMailboxes.FirstOrDefault(m => m.ExchangeMailboxId == id))
                .Where(m => m != null)
                .Select(m => new ExchangeRecipientDto
                {
                    EmailAddress = m.PrimaryEmailAddress, DisplayName = m.DisplayName, UserName = m.UserName,
                    DomainName = m.ExchangeMailDomain?.MailDomain, RecipientId = m.ExchangeMailboxId
                }).ToList();
            return new ExchangeRecipientListDto { MailboxId = mailboxId, ExchangeMailboxId = mailboxId, UserIdList = mailboxIds, ExchangeRecipients = recipients, LoginUserId = user?.UserId ?? 0 };
        }

        /// <summary>
        /// The kept rows of a delegate or policy list to remove, by their ids.
        /// </summary>
        private static ExchangeRecipientListDto RowsOf(int mailboxId, IList<int> rowIds, ApiUserDto user)
        {
            return new ExchangeRecipientListDto
            {
                MailboxId = mailboxId, ExchangeMailboxId = mailboxId, UserIdList = rowIds, LoginUserId = user?.UserId ?? 0,
                ExchangeRecipients = (rowIds ?? new List<int>()).Select(id => new ExchangeRecipientDto { RecipientId = id }).ToList()
            };
        }

        private ExchangeResourceMailboxDto ToDto(ExchangeMailbox mailbox)
        {
            var dto = Mapper.Map<ExchangeResourceMailboxDto>(mailbox);
            dto.MailboxId = mailbox.ExchangeMailboxId;
            dto.MailDomainName = mailbox.ExchangeMailDomain?.MailDomain;
            dto.PrimarySMTPAddress = mailbox.PrimaryEmailAddress;
            dto.IsSuccess = true;
            return dto;
        }

        #endregion

        #region Resource mailboxes

        /// <summary>
        /// Makes a room or equipment mailbox in the Office 365 organization, of one of its mail domains: the row is
        /// kept and the mailbox made in the tenant by the background task. Refused: an organization or domain there
        /// is none of (404), a mailbox without a name or of an unknown country (400), an address kept already (409).
        /// </summary>
        public ProcessResponse AddResourceMailbox(ExchangeResourceMailboxDto input, ApiUserDto user)
        {
            var organization = DbRepository.Organizations.FirstOrDefault(o => o.OrganizationId == input.OrganizationId);
            if (organization == null || !organization.IsO365Organization)
                return Refused(StatusCodes.Status404NotFound, Messages.OrganizationNotFound);
            var domain = DbRepository.ExchangeMailDomains.FirstOrDefault(d => d.MailDomain == (input.MailDomainName ?? string.Empty).Replace(HC_CommonConstants.AT_THE_RATE, string.Empty) && d.OrganizationId == organization.OrganizationId);
            if (domain == null)
                return Refused(StatusCodes.Status404NotFound, MailDomainNotFound);
            if (string.IsNullOrWhiteSpace(input.SystemName))
                return Refused(StatusCodes.Status400BadRequest, NameRequired);
            if (DbRepository.Countries.FirstOrDefault(c => c.CountryId == input.Country) == null)
                return Refused(StatusCodes.Status400BadRequest, CountryNotFound);
            var address = input.SystemName + HC_CommonConstants.AT_THE_RATE + domain.MailDomain;
            if (DbRepository.ExchangeMailboxes.FirstOrDefault(m => string.Equals(m.PrimaryEmailAddress, address, StringComparison.OrdinalIgnoreCase)) != null)
                return Refused(StatusCodes.Status409Conflict, ResourceMailboxExists);

            input.ClientId = organization.OwnerId;
            input.UserName = input.SystemName;
            input.TimeZoneId = input.Country;
            input.OUCreation = string.IsNullOrEmpty(input.OrganizationalUnitName) ? HC_CompanyConstants.OU_Parent_level : input.OUCreation;
            input.ProhibitSendQuota = input.ProhibitSendQuota == 0 ? input.ProhibitSend : input.ProhibitSendQuota;
            input.WarningQuota = input.WarningQuota == 0 ? input.WarnAt : input.WarningQuota;
            input.LoginUserId = user?.UserId ?? 0;
            AddExchangeResourceMailbox(input);

            var added = ToDto(DbRepository.ExchangeMailboxes.FirstOrDefault(m => string.Equals(m.PrimaryEmailAddress, address, StringComparison.OrdinalIgnoreCase)));
            added.OrganizationId = organization.OrganizationId;
            return Answer(StatusCodes.Status201Created, added);
        }

        public ProcessResponse FindResourceMailbox(int exgMailboxId, ApiUserDto user)
        {
            return ForMailbox(exgMailboxId, mailbox =>
            {
                var dto = GetResourceMailboxDetails(exgMailboxId);
                if (dto.MailboxId == 0)
                    dto = ToDto(mailbox);
                dto.MailboxType = mailbox.MailboxType;
                dto.MailboxId = mailbox.ExchangeMailboxId;
                dto.PrimarySMTPAddress = mailbox.PrimaryEmailAddress;
                dto.IsSuccess = true;
                return dto;
            });
        }

        /// <summary>
        /// The organization's resource mailboxes; 400 without an organization, 404 for one there is none of.
        /// </summary>
        public ProcessResponse GetExchangeResourceMailboxs(ExchangeResourceMailboxSearchDto searchDto, ApiUserDto user)
        {
            if (searchDto == null || searchDto.OrganizationId <= 0)
                return Refused(StatusCodes.Status400BadRequest, Messages.OrganizationNotFound);
            if (DbRepository.Organizations.FirstOrDefault(o => o.OrganizationId == searchDto.OrganizationId) == null)
                return Refused(StatusCodes.Status404NotFound, Messages.OrganizationNotFound);
            var mailboxes = GetAllExchangeResourceMailboxes(searchDto);
            mailboxes.Mailboxes = mailboxes.ExchangeResourceMailboxs.Zip(DbRepository.ExchangeMailboxes.Where(x => x.OrganizationId == searchDto.OrganizationId && x.UserType == HC_CommonConstants.UTYPE_RESOURCE_MAILBOX), (dto, row) =>
            {
                dto.MailboxId = row.ExchangeMailboxId;
                dto.MailDomainName = row.ExchangeMailDomain?.MailDomain;
                dto.PrimarySMTPAddress = row.PrimaryEmailAddress;
                return dto;
            }).ToList();
            mailboxes.TotalRecords = mailboxes.ItemsCount;
            mailboxes.IsSuccess = true;
            return Answer(StatusCodes.Status200OK, mailboxes);
        }

        /// <summary>
        /// Removes the mailbox from its tenant, then its rows.
        /// </summary>
        public ProcessResponse RemoveResourceMailbox(int exgMailboxId, ApiUserDto user)
        {
            return ForMailbox(exgMailboxId, mailbox =>
            {
                if (mailbox.IsSuccessful)
                    Endpoints.ChangeOffice365Mailbox(mailbox.OrganizationId, EndpointsTransaction.MailboxSettings(mailbox, null), (endpoint, settings) => endpoint.DeleteUser(settings));
                using (var scope = new UnitOfWorkScope())
                {
                    foreach (var detail in scope.Repository<ExchangeMailboxDetail>().Where(d => d.ExchangeMailboxId == mailbox.ExchangeMailboxId).ToList())
                        scope.Repository<ExchangeMailboxDetail>().Delete(detail);
                    scope.Repository<ExchangeMailbox>().Delete(mailbox);
                    scope.Complete();
                }
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            });
        }

        public ProcessResponse UpdateExchangeResourceMailboxGeneralProperties(int mailboxId, UpdateUserGeneralPropertiesDto input, ApiUserDto user)
        {
            return ForMailbox(mailboxId, mailbox =>
            {
                var profile = input?.GeneralProfile ?? new UserGeneralProfileDto();
                if (string.IsNullOrWhiteSpace(profile.DisplayName))
                    return new StatusDto { IsSuccess = false, ErrorCode = NameRequired, Message = NameRequired };
                Endpoints.ChangeOffice365Mailbox(mailbox.OrganizationId, EndpointsTransaction.MailboxSettings(mailbox, null), (endpoint, settings) => endpoint.UpdateMailboxGeneralSettings(settings, new ExchGeneralPropertiesPDto
                {
                    DisplayName = profile.DisplayName, FirstName = profile.FirstName, LastName = profile.LastName, Initials = profile.Initials,
                    Office = profile.OfficeLocation, StreetAddress = profile.StreetAddress, ZipCode = profile.ZipCode, City = profile.City, State = profile.State
                }));
                using (var scope = new UnitOfWorkScope())
                {
                    mailbox.DisplayName = profile.DisplayName;
                    scope.Repository<ExchangeMailbox>().Update(mailbox);
                    scope.Complete();
                }
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            });
        }

        public ProcessResponse GetExchangeResourceMailboxGeneralProperties(int mailboxId, ApiUserDto user)
        {
            return ForMailbox(mailboxId, mailbox =>
            {
                var general = Endpoints.ReadOffice365Mailbox(mailbox.OrganizationId, EndpointsTransaction.MailboxSettings(mailbox, null), (endpoint, settings) => endpoint.GetMailboxGeneralSettings(settings));
                return new UpdateUserGeneralPropertiesDto
                {
                    IsSuccess = true,
                    MailboxId = mailbox.ExchangeMailboxId,
                    GeneralProfile = new UserGeneralProfileDto
                    {
                        DisplayName = general?.DisplayName ?? mailbox.DisplayName, FirstName = general?.FirstName, LastName = general?.LastName, Initials = general?.Initials,
                        OfficeLocation = general?.Office, StreetAddress = general?.StreetAddress, ZipCode = general?.ZipCode, City = general?.City, State = general?.State
                    }
                };
            });
        }

        public ProcessResponse GetResourceMailboxStatistics(int mailboxId, ApiUserDto user)
        {
            return ForMailbox(mailboxId, mailbox => GetUserStatistics(mailboxId));
        }

        #endregion

        #region Settings shared with user mailboxes

        public ProcessResponse AddArchiveResourceMailbox(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddArchiveMailbox(new CreateArchiveMailboxDto { MailboxId = mailboxId }));

        public ProcessResponse GetArchiveMailboxSettings(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetArchiveMailboxSettings(new GetArchiveMailboxSettingsDto { MailboxId = mailboxId }));

        public ProcessResponse UpdateArchiveMailboxSettings(int mailboxId, UpdateArchiveMailboxStatusDto arcMbxDet, ApiUserDto user) => ForMailbox(mailboxId, m => { arcMbxDet.MailboxId = mailboxId; return Mailboxes.UpdateArchiveMailboxStatus(arcMbxDet); });

        public ProcessResponse GetExchangeResourceMailboxAdvancedProperties(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserMailboxAdvancedProperties(mailboxId));

        public ProcessResponse UpdateExchangeResourceMailboxAdvancedProperties(int mailboxId, UserMailboxAdvancedPropertiesDto input, ApiUserDto user) => ForMailbox(mailboxId, m =>
        {
            input.ExchangeMailboxId = mailboxId;
            input.LoginUserId = user?.UserId ?? 0;
            return UpdateResourceMailboxAdvancedProperties(input);
        });

        public ProcessResponse GetResourceMailboxEmailAddresses(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserEmailAddresses(mailboxId));

        public ProcessResponse AddResourceMailboxEmailAddresses(int mailboxId, AddUserMailboxEmailAddressDto mbxDet, ApiUserDto user) => ForMailbox(mailboxId, m => { mbxDet.MailboxId = mailboxId; return Mailboxes.AddUserEmailAddresses(mbxDet); }, StatusCodes.Status201Created);

        public ProcessResponse RemoveResourceMailboxEmailAddresses(int mailboxId, string emailAddress, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.DeleteUserEmailAddresses(new DeleteUserMailboxEmailAddressDto { MailboxId = mailboxId, EmailAddress = emailAddress }));

        public ProcessResponse SetPrimaryEmailAddresses(int mailboxId, string emailAddress, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.SetPrimaryEmailAddress(new SetPrimaryEmailAddressDto { MailboxId = mailboxId, EmailAddress = emailAddress }));

        public ProcessResponse GetResourceMailboxSendOnBehalfUsers(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserSendOnBehalfUsers(mailboxId));

        public ProcessResponse AddResourceMailboxSendOnBehalfUsers(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddUserSendOnBehalfUsers(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse RemoveResourceMailboxSendOnBehalfUsers(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.RemoveUserSendOnBehalfUsers(RecipientsOf(mailboxId, userIds, user)));

        public ProcessResponse GetResourceMailboxAcceptedSenders(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserAcceptedSenders(mailboxId));

        public ProcessResponse AddResourceMailboxAcceptedSenders(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddUserAcceptedSenders(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse RemoveResourceMailboxAcceptedSenders(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.RemoveUserAcceptedSenders(RecipientsOf(mailboxId, userIds, user)));

        public ProcessResponse GetResourceMailboxRejectedSenders(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserRejectedSenders(mailboxId));

        public ProcessResponse AddResourceMailboxRejectedSenders(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddUserRejectedSenders(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse RemoveResourceMailboxRejectedSenders(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.RemoveUserRejectedSenders(RecipientsOf(mailboxId, userIds, user)));

        public ProcessResponse GetUserFullAccessPermission(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserFullAccessPermission(mailboxId));

        public ProcessResponse AddUserFullAccessPermission(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddUserFullAccessPermission(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse RemoveUserFullAccessPermission(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.RemoveUserFullAccessPermission(RecipientsOf(mailboxId, userIds, user)));

        public ProcessResponse AddUserSendAsPermission(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddUserSendAsPermission(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse RemoveUserSendAsPermission(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.RemoveUserSendAsPermission(RecipientsOf(mailboxId, userIds, user)));

        public ProcessResponse GetUserSendAsPermission(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserSendAsPermission(mailboxId));

        public ProcessResponse MailFlowGetForwardingAddress(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetUserForwardingAddress(mailboxId));

        public ProcessResponse MailFlowSetForwardingAddress(int mailboxId, ExchangeMailboxForwardingDto mbxDet, ApiUserDto user) => ForMailbox(mailboxId, m => { mbxDet.MailboxId = mailboxId; return Mailboxes.UpdateUserForwardingAddress(mbxDet); }, StatusCodes.Status201Created);

        public ProcessResponse GetAllListsOfUserMailbox(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.GetAllListsOfUserMailbox(mailboxId));

        public ProcessResponse AddUserMailboxToLists(int mailboxId, IList<int> listIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.AddUserMailboxToList(RowsOf(mailboxId, listIds, user)), StatusCodes.Status201Created);

        public ProcessResponse RemoveMailboxMembershipsFromLists(int mailboxId, IList<int> listIds, ApiUserDto user) => ForMailbox(mailboxId, m => Mailboxes.RemoveUserMailboxFromList(RowsOf(mailboxId, listIds, user)));

        #endregion

        #region Delegates, booking policy lists and booking settings

        public ProcessResponse AddDelegatesForResourceMailbox(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => AddDelegatesForResourceMailbox(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse GetDelegatesForResourceMailbox(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => GetDelegatesForResourceMailbox(mailboxId));

        public ProcessResponse RemoveDelegatesForResourceMailbox(int mailboxId, IList<int> rowIds, ApiUserDto user) => ForMailbox(mailboxId, m => RemoveDelegatesForResourceMailbox(RowsOf(mailboxId, rowIds, user)));

        public ProcessResponse AddResourceMailboxBookInPolicyRequest(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => AddResourceMailboxBookInPolicyRequest(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse GetResourceMailboxBookInPolicyUsers(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => GetResourceMailboxBookInPolicyUsers(mailboxId));

        public ProcessResponse RemoveResourceMailboxBookInPolicyUsers(int mailboxId, IList<int> rowIds, ApiUserDto user) => ForMailbox(mailboxId, m => RemoveResourceMailboxBookInPolicyUsers(RowsOf(mailboxId, rowIds, user)));

        public ProcessResponse AddResourceMailboxRequestInPolicyUsers(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => AddResourceMailboxRequestInPolicyUsers(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse GetResourceMailboxRequestInPolicyUsers(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => GetResourceMailboxRequestInPolicyUsers(mailboxId));

        public ProcessResponse RemoveResourceMailboxRequestInPolicyUsers(int mailboxId, IList<int> rowIds, ApiUserDto user) => ForMailbox(mailboxId, m => RemoveResourceMailboxRequestInPolicyUsers(RowsOf(mailboxId, rowIds, user)));

        public ProcessResponse AddResourceMailboxOutPolicyUsers(int mailboxId, IList<int> userIds, ApiUserDto user) => ForMailbox(mailboxId, m => AddResourceMailboxOutPolicyUsers(RecipientsOf(mailboxId, userIds, user)), StatusCodes.Status201Created);

        public ProcessResponse GetResourceMailboxOutPolicyUsers(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => GetResourceMailboxOutPolicyUsers(mailboxId));

        public ProcessResponse RemoveResourceMailboxOutPolicyUsers(int mailboxId, IList<int> rowIds, ApiUserDto user) => ForMailbox(mailboxId, m => RemoveResourceMailboxOutPolicyUsers(RowsOf(mailboxId, rowIds, user)));

        public ProcessResponse UpdateResourceMaiboxPolicySettings(int mailboxId, ResourceMailboxPropertiesDto input, ApiUserDto user) => ForMailbox(mailboxId, m =>
        {
            input.ExchangeMailboxId = mailboxId;
            input.LoginUserId = user?.UserId ?? 0;
            return UpdateResourceMaiboxPolicySettings(input);
        });

        public ProcessResponse GetResourceMaiboxPolicySettings(int mailboxId, ApiUserDto user) => ForMailbox(mailboxId, m => GetResourceMaiboxPolicySettings(mailboxId));

        #endregion
    }
}
