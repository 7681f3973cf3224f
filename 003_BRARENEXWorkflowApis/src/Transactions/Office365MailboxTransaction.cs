using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Linq;
using System.Data.SqlClient;
using System;
using System.ServiceModel;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Office 365
    /// </summary>
    public partial class Office365MailboxTransaction : TransactionBase, IOffice365MailboxTransaction
    {

        #region Transaction Declarations

        /// <summary>
        /// Retrieves or sets the transaction object
        /// </summary>
        private IEndpointsTransaction _EndpointsTransaction;

        /// <summary>
        /// Retrieves or sets the transaction object
        /// </summary>
        private ILicenseTransaction _LicenseTransaction;

        /// <summary>
        /// Gets transaction
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            // Holds whatever was assigned; no null check is made, so a caller that reads this
            // before it is set gets null.
            get { return _EndpointsTransaction; }
            set { this._EndpointsTransaction = value; }
        }

        /// <summary>
        /// Gets transaction
        /// </summary>
        public ILicenseTransaction License
        {
            // Like Endpoints, this has no guard and reads as null until assigned.
            get { return _LicenseTransaction; }
            set { this._LicenseTransaction = value; }
        }

        #endregion Transaction Declarations


        #region  Office365MailboxsTransaction methods

       
        /// <summary>
        /// Looks up a mail domain by its fully qualified name within one organization.
        /// </summary>
        private ExchangeMailDomain GetMailDomain(string fdqn, int organizationId)
        {
            // Both conditions must match: a domain name registered under another organization is
            // not returned. On no match the result is null, and on several matches the first one
            // the query yields is taken, which is not a fixed order.
            return Uow.FindBy<ExchangeMailDomain>(g => g.OrganizationId == organizationId && g.MailDomain == fdqn).FirstOrDefault();
        }

        private Organization GetOrganization(int organiationId)
        {
            // Returns null when no organization has this id; callers must check before using the
            // result.
            return Uow.FindBy<Organization>(g => g.OrganizationId == organiationId).FirstOrDefault();
        }

        private Country GetCountry(int organiationId)
        {
            // Looks up the organization first because the country is reached only through the
            // organization's CountryId, so each call runs two queries.
            var organization = this.GetOrganization(organiationId);
            // If GetOrganization finds no row for organiationId, organization is null and reading
            // CountryId throws a NullReferenceException, not a null result.
            return Uow.FindBy<Country>(g => g.CountryId == organization.CountryId).FirstOrDefault();
        }


        #region Mailbox

        /// <summary>
        /// Retrieves all the Office 365 mailboxes along with the filter
        /// </summary>
        /// <param name="searchDetails"></param>
        /// <returns></returns>
        public ExgMailboxesDto GetAllExgMailboxes(ExgMailboxSearchDto searchDetails)
        {
            // An Office 365 mailbox is its user's (o365user): the organization's (all when 0), the owner's (all
            // when 0), by display name, address and domain, a page of them by name.
            searchDetails = searchDetails ?? new ExgMailboxSearchDto();
            searchDetails.EnsureValidRange();
            using (var scope = new UnitOfWorkScope(true))
            {
                var users = scope.Repository<O365User>().Where(u => !u.IsDeleted
                    && (searchDetails.OrganizationId == 0 || u.OrganizationId == searchDetails.OrganizationId)
                    && (searchDetails.OwnerId == 0 || u.OwnerId == searchDetails.OwnerId)
                    && OrganizationTransaction.Matches(u.DisplayName, searchDetails.DisplayName)
                    && OrganizationTransaction.Matches(u.UserPrincipalName, searchDetails.EmailAddress)
                    && (string.IsNullOrEmpty(searchDetails.MailDomainName) || u.MailDomainName == searchDetails.MailDomainName))
                    .OrderBy(u => u.UserName).ToList();
                return new ExgMailboxesDto
                {
                    IsSuccess = true,
                    TotalRecords = users.Count,
                    Mailboxes = users.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize).Select(u => (ExgMailboxDto)ToMailbox(u)).ToList()
                };
            }
        }

        /// <summary>
        /// Retrieves exchages mailbox details
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        public ExgMailboxDto GetExgMailboxDetails(int exgMailboxId, IUnitOfWork uow = null)
        {
            // The uow argument is ignored: the mailbox (its Office 365 user's row) is read in a scope of its own;
            // null when there is none.
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<O365User>().GetById(exgMailboxId);
                return user == null ? null : ToMailbox(user);
            }
        }

        /// <summary>
        /// Edits the mailbox general properties
        /// </summary>
        /// <param name="mailboxGeneralProperties"></param>
        /// <returns></returns>
        public StatusDto UpdateUserMailboxGeneralProperties(UpdateUserGeneralPropertiesDto mailboxGeneralProperties)
        {
            // The tenant takes the names and address first; the user's row keeps the names once it did.
            var profile = mailboxGeneralProperties.GeneralProfile ?? new UserGeneralProfileDto();
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<O365User>().FirstOrDefault(u => u.O365UserId == mailboxGeneralProperties.MailboxId && !u.IsDeleted);
                if (user == null)
                    return new StatusDto { IsSuccess = false, Message = string.Format(Messages.DoesNotExist, Modules.Mailbox) };
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).UpdateOffice365MailboxGeneralSettings(user.OrganizationId,
                        new ExchangeMailboxSettingsPDto { Name = user.UserName, DisplayName = user.DisplayName, EmailAddress = user.UserPrincipalName },
                        new ExchGeneralPropertiesPDto
                        {
                            FirstName = profile.FirstName, LastName = profile.LastName, DisplayName = profile.DisplayName, Initials = profile.Initials,
                            Office = profile.OfficeLocation, StreetAddress = profile.StreetAddress, ZipCode = profile.ZipCode, City = profile.City,
                            State = profile.State
                        });
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return new StatusDto { IsSuccess = false, Message = exception.Message };
                }
                user.FirstName = profile.FirstName;
                user.LastName = profile.LastName;
                user.DisplayName = string.IsNullOrEmpty(profile.DisplayName) ? user.DisplayName : profile.DisplayName;
                user.ModifiedBy = InvokedFor;
                scope.Repository<O365User>().Update(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// Changes the user mailbox password
        /// </summary>
        /// <param name="mailboxInfo"></param>
        /// <returns></returns>
        public StatusDto ChangeUserMailboxPassword(UserMailboxPasswordDto mailboxInfo)
        {
            // Always reports failure; the password is neither checked nor stored.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Retrieves exchanges mailbox details
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public UpdateUserGeneralPropertiesDto GetUserMailboxGeneralProperties(int mailboxId)
        {
            // Returns default values for every property, not the stored ones, for any mailboxId.
            return new UpdateUserGeneralPropertiesDto();
        }

        #endregion


        #region User Mailbox Details

        /// <summary>
        /// Retrieves mailbox statistics
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeMailboxStatsDto GetUserStatistics(int mailboxId, IUnitOfWork uow = null)
        {
            // The uow argument is ignored; the statistics come back with default values.
            return new ExchangeMailboxStatsDto();
        }

        #endregion

        #region Archive Mailbox


        /// <summary>
        /// Adds the archive mailbox
        /// </summary>
        /// <param name="arcMbxDet"></param>
        /// <returns></returns>
        public ExchangeArchiveMailboxDto AddArchiveMailbox(CreateArchiveMailboxDto arcMbxDet)
        {
            // Id 0 and an empty EmailAddress come with Status false; callers must check Status and
            // not treat Id 0 as a created archive.
            return new ExchangeArchiveMailboxDto()
            {
                Id = 0,
                EmailAddress = "",
                IsSuccess = false,
                Message = "Failed"
            };
        }

        /// <summary>
        /// Retreives the archive mailbox settings of an Exchange Mailbox
        /// </summary>
        /// <param name="mbcArcSettings"></param>
        /// <returns></returns>
        public ExchangeArchiveMailboxListDto GetArchiveMailboxSettings(GetArchiveMailboxSettingsDto mbcArcSettings)
        {
            // Reports failure without reading any settings, so the archive list carries no data.
            return new ExchangeArchiveMailboxListDto()
            {
                IsSuccess = false,
                Message = "Failed"
            };
        }

        /// <summary>
        /// Updates the archive mailbox status of an Exchange Mailbox
        /// </summary>
        /// <param name="mailboxInfo"></param>
        /// <returns></returns>
        public StatusDto UpdateArchiveMailboxStatus(UpdateArchiveMailboxStatusDto mailboxInfo)
        {
            // Always reports failure; the archive status is not changed.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }


        #endregion

        #region Email Addresses

        /// <summary>
        /// Retreives email addresses of and Exchange Mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public UserMailboxEmailAddressesDto GetUserEmailAddresses(int mailboxId)
        {
            // Returns an empty address set for any mailboxId.
            return new UserMailboxEmailAddressesDto();
        }


        /// <summary>
        /// Add email addresses to the exchange mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto AddUserEmailAddresses(AddUserMailboxEmailAddressDto mbxDet)
        {
            // Always reports failure; none of the given addresses are added.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Deletes email addresses of and Exchange Mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto DeleteUserEmailAddresses(DeleteUserMailboxEmailAddressDto mbxDet)
        {

            // Always reports failure; no address is removed.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Updates the primary email address of the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto SetPrimaryEmailAddress(SetPrimaryEmailAddressDto mbxDet)
        {

            // Always reports failure; the primary address stays as it was.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion

        #region Send On Behalf

        /// <summary>
        /// Retreives all the users in the send on behalf of a user of a mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetUserSendOnBehalfUsers(int mailboxId)
        {
            // Returns an empty list, so the UI shows no delegates even where some exist.
            return new ExchangeRecipientListDto();
        }

        /// <summary>
        /// Update advanced mailbox properties
        /// </summary>
        /// <param name="mailboxAdvancedProperties"></param>
        /// <returns></returns>
        public UserMailboxAdvancedPropertiesDto UpdateUserMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties)
        {
            // Returns a new DTO with default values rather than echoing the input, so the caller's
            // submitted values are not reflected back.
            return new UserMailboxAdvancedPropertiesDto();
        }

        /// <summary>
        /// Removes the provided user from representing the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto RemoveUserSendOnBehalfUsers(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no delegate is removed.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Adds the provided users to represent the selected mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto AddUserSendOnBehalfUsers(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no delegate is added.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion


        #region Advanced/Options Tab Methods

        /// <summary>
        /// Retreives user advanced properties
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public UserMailboxAdvancedPropertiesDto GetUserMailboxAdvancedProperties(int mailboxId)
        {
            // Returns default values for any mailboxId.
            return new UserMailboxAdvancedPropertiesDto();
        }

        #endregion


        #region Accepted Senders

        /// <summary>
        /// Gets all the users from which the mailbox accepts messages
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetUserAcceptedSenders(int mailboxId)
        {
            // An empty list here does not mean the mailbox accepts mail from everyone; no data is
            // read.
            return new ExchangeRecipientListDto();
        }

        /// <summary>
        /// Adds the accepted users to the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto AddUserAcceptedSenders(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; the accepted-sender list is unchanged.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Removes the accepted users from the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto RemoveUserAcceptedSenders(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; the accepted-sender list is unchanged.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion

        #region Rejected Senders

        /// <summary>
        /// Gets all the users which are blocked by the mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetUserRejectedSenders(int mailboxId)
        {
            // Returns an empty list whatever the mailbox's blocked senders are.
            return new ExchangeRecipientListDto();
        }

        /// <summary>
        /// Adds the users which are blocked by the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto AddUserRejectedSenders(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no sender is blocked.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Removes the users which are blocked by the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto RemoveUserRejectedSenders(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no sender is unblocked.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion

        #region User Mailbox Litigation Hold


        /// <summary>
        /// Retreives the litigation hold settings of the mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public LitigationHoldSettingsDto GetMailboxLitigationHoldSettings(int mailboxId)
        {
            // Returns default hold settings, which do not reflect whether the mailbox is on hold.
            return new LitigationHoldSettingsDto();
        }

        /// <summary>
        /// Updates mailbox limigation hold settings
        /// </summary>
        /// <param name="mbxlitigationHold"></param>
        /// <returns></returns>
        public LitigationHoldSettingsDto UpdateMailboxLitigationHoldSettings(LitigationHoldSettingsDto mbxlitigationHold)
        {
            // Returns a fresh DTO with default values rather than the submitted settings; callers
            // cannot confirm the hold was applied.
            return new LitigationHoldSettingsDto();
        }

        #endregion

        #region Mailbox ActiveSync

        /// <summary>
        /// Update the Active Sync Policy Of the Mailbox
        /// </summary>
        /// <param name="exgMailboxDetails"></param>
        /// <returns></returns>
        public StatusDto UpdateExgMailboxASyncPolicy(UpdateMailboxASyncDto exgMailboxDetails)
        {
            // Always reports failure; the sync policy is not changed.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Get the Active Sync Policy Of the Mailbox
        /// </summary>
        /// <param name="mbxASync"></param>
        /// <returns></returns>
        public MailboxActiveSyncSettingsDto GetExgMailboxASyncPolicy(GetExgMailboxASyncPolicyDto mbxASync)
        {
            // Status false tells the caller that the policy fields carry no real values.
            return new MailboxActiveSyncSettingsDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion

        #region Mailbox Permissions

        #region Mailbox FullAccess

        /// <summary>
        /// Gets all the users on which the mailbox has full access
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetUserFullAccessPermission(int mailboxId)
        {
            // Returns an empty list for any mailboxId.
            return new ExchangeRecipientListDto();
        }

        /// <summary>
        /// Adds the users on which the mailbox can have full access
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto AddUserFullAccessPermission(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no full access is granted.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Removes the users on which the mailbox has full access
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto RemoveUserFullAccessPermission(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no full access is revoked.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion

        #region Mailbox Sendas

        /// <summary>
        /// Add send as permission to the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto AddUserSendAsPermission(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no send-as permission is granted.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Removes send as permission to the mailbox
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto RemoveUserSendAsPermission(ExchangeRecipientListDto mbxDet)
        {
            // Always reports failure; no send-as permission is revoked.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        /// <summary>
        /// Gets all the users to which the mailbox can send as
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetUserSendAsPermission(int mailboxId)
        {
            // Returns an empty list for any mailboxId.
            return new ExchangeRecipientListDto();
        }

        #endregion

        #endregion

        #region Mail flow

        #region Email Forwarding

        /// <summary>
        /// Retreives the mailbox forwarding address
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeMailboxForwardingDto GetUserForwardingAddress(int mailboxId)
        {
            // Returns default forwarding values, which do not show whether forwarding is set.
            return new ExchangeMailboxForwardingDto();
        }

        /// <summary>
        /// Updates the mailbox forwarding to address with delivery properties
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        public StatusDto UpdateUserForwardingAddress(ExchangeMailboxForwardingDto mbxDet)
        {
            // Always reports failure; forwarding is not changed.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }

        #endregion

        #endregion

        #region Mailbox Lists


        /// <summary>
        /// Adds the mailbox to distribution lists
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto AddUserMailboxToList(ExchangeRecipientListDto model)
        {
            // Returns an empty list, not the lists the mailbox was added to; this return type has
            // no status for callers to check.
            return new ExchangeRecipientListDto();
        }

        /// <summary>
        /// Removes the mailbox from distribution lists
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto RemoveUserMailboxFromList(ExchangeRecipientListDto model)
        {
            // Returns an empty list and removes nothing, with no status to tell the caller.
            return new ExchangeRecipientListDto();
        }

        /// <summary>
        /// Retrieves the distribution lists the mailbox is a member of
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetAllListsOfUserMailbox(int mailboxId)
        {
            // Returns an empty list for any mailboxId.
            return new ExchangeRecipientListDto();
        }

        #endregion

        #region Delete Mailbox Status

        /// <summary>
        /// To delete Exchange Mailbox
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        public StatusDto DeleteExgMailbox(int exgMailboxId, int apiUserId)
        {
            // Both ids are ignored and failure is always reported, so the mailbox is never deleted
            // here.
            return new StatusDto()
            {
                IsSuccess = false,
                Message = "Failed."
            };
        }


        #endregion

        #endregion Office365MailboxTransaction methods

    }
}
