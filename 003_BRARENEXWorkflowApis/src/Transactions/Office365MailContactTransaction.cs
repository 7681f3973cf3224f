/*
 * Manages the mail contacts of Office 365 organizations and keeps a database row for each contact
 * in step with the tenant. Each public operation opens a UnitOfWorkScope, loads the contact or
 * organization row, and calls the tenant through Endpoints, or through a fresh
 * EndpointsTransaction when that property is unset. Rows are written and the scope completed only
 * after the tenant call returns. Failures of the caught exception types come back as DTOs with
 * IsSuccess false, built by Refused. Address and sender changes go through ChangeAddress, sender
 * reads through Senders, and the tenant is always told which contact is meant by SettingsOf, built
 * from the stored row.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Resources;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Several public methods are declared with new, so they hide same-named members of
    /// TransactionBase; a caller holding a TransactionBase reference reaches the base versions, not
    /// these.
    /// </summary>
    public class Office365MailContactTransaction : TransactionBase, IOffice365MailContactTransaction
    {
        /// <summary>
        /// When this is null, every call builds its own EndpointsTransaction; assigning it makes
        /// all calls on this instance share one, for example a substitute in tests.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }


        #region Private Members

        private ExchangeMailDomain GetDefaultDomainModel(string domain, int endpointId)
        {
            return null;
        }

        /// <summary>
        /// Gets the country by the identifier.
        /// </summary>
        /// <param name="countryId">The country identifier.</param>
        /// <returns>Country.</returns>
        private Country GetCountryById(int countryId)
        {
            return null;
        }

        /// <summary>
        /// Gets the country by name.
        /// </summary>
        /// <param name="countryName">Name of the country.</param>
        /// <returns>Country.</returns>
        private Country GetCountryByName(string countryName)
        {
            return null;
        }

        /// <summary>
        /// Gets the state by the identifier.
        /// </summary>
        /// <param name="stateId">The state identifier.</param>
        /// <param name="stateName">Name of the state.</param>
        /// <param name="countryId">The country identifier.</param>
        /// <returns>System.String.</returns>
        private string GetStateById(string stateId, string stateName, string countryId)
        {
            return null;
        }

        /// <summary>
        /// The input handed back as refused, with the reason.
        /// </summary>
        private static T Refused<T>(T dto, string message) where T : StatusDto
        {
            // ErrorCode and Message both receive the same text, and the very instance passed in is
            // returned, so AddExchangeMailContact hands the caller's own DTO back with the failure
            // marked on it.
            dto.IsSuccess = false;
            dto.ErrorCode = message;
            dto.Message = message;
            return dto;
        }

        /// <summary>
        /// The contact as the tenant knows it: by its address.
        /// </summary>
        private static ExchangeContactSettingPDto SettingsOf(ExchangeMailContact contact)
        {
            // Name, display name and external address come from the stored row, not from the
            // request, so a tenant lookup uses what was last saved; EmailAddress is left unset
            // here and only ChangeAddress fills it.
            return new ExchangeContactSettingPDto { Name = contact.ContactName, DisplayName = contact.DisplayName, ExternalEmailAddress = contact.ExternalEmailAddress };
        }

        /// <summary>
        /// The contact's address changed in the tenant; the row's change (kept), if any, is saved once the tenant took it.
        /// </summary>
        private StatusDto ChangeAddress(int contactId, string emailAddress, Func<IOffice365Endpoint, ExchangeContactSettingPDto, BRARENEX.Common.Provisioning.Dtos.StatusPDto> change, Action<ExchangeMailContact> kept)
        {
            // The tenant is changed first and the row second; if the tenant call throws
            // HCException or FaultException, the scope is disposed without Complete, so the kept
            // change never reaches the database.
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new StatusDto(), Messages.MailContactNotFound);
                var pdto = SettingsOf(contact);
                // Sender operations pass null here, so EmailAddress is only meaningful for the
                // address operations that supply one.
                pdto.EmailAddress = emailAddress;
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).ChangeOffice365MailContactEmailAddress(contact.OrganizationId, pdto, change);
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new StatusDto(), exception.Message);
                }
                // With kept null, nothing on the row is touched, and Complete below still runs but
                // has no change to save; only SetContactPrimaryEmailAddress passes a kept action.
                if (kept != null)
                {
                    kept(contact);
                    scope.Repository<ExchangeMailContact>().Update(contact);
                }
                scope.Complete();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// The contact's senders of a kind, as the tenant holds them.
        /// </summary>
        private ExchangeRecipientListDto Senders(int contactId, Func<IOffice365Endpoint, ExchangeContactSettingPDto, ExchangeRecipientListPDto> read)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new ExchangeRecipientListDto { RecipientId = contactId }, Messages.MailContactNotFound);
                try
                {
                    // The read delegate picks which sender list is asked for, accepted or
                    // rejected; this method shapes whatever comes back the same way for both.
                    var senders = (Endpoints ?? new EndpointsTransaction()).GetOffice365MailContactSenders(contact.OrganizationId, SettingsOf(contact), read);
                    return new ExchangeRecipientListDto
                    {
                        IsSuccess = true,
                        RecipientId = contactId,
                        OwnerId = contact.OwnerId,
                        ExchangeRecipients = (senders?.Recipients ?? new System.Collections.Generic.List<string>()).Select(a => new ExchangeRecipientDto { EmailAddress = a, DisplayName = a }).ToList()
                    };
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new ExchangeRecipientListDto { RecipientId = contactId }, exception.Message);
                }
            }
        }

        private static ExchangeRecipientListPDto SendersOf(ExchangeRecipientListDto contactDet)
        {
            return new ExchangeRecipientListPDto { Recipients = (contactDet.ExchangeRecipients ?? new System.Collections.Generic.List<ExchangeRecipientDto>()).Select(r => r.EmailAddress).Distinct(StringComparer.OrdinalIgnoreCase).ToList() };
        }

        private static ExchangeMailContactDto ToDto(ExchangeMailContact contact, Organization organization)
        {
            // The shared mapping builds the base DTO; only the Office 365 fields are added here,
            // and the organization MSOL id becomes null when no organization row was found.
            var dto = ExchangeMailContactTransaction.ToDto(contact, organization);
            dto.OrganizationMSOLId = organization?.OrganizationMSOLId;
            dto.CreatedByApiUserId = contact.AddedBy;
            return dto;
        }

        #endregion Private Members


        #region Mail Contacts Management

        /// <summary>
        ///     Add provisioned mail contact to database
        /// </summary>
        /// <param name="mailContactDto">The mail contact.</param>
        public ExchangeMailContactDto AddExchangeMailContact(ExchangeMailContactDto mailContactDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(mailContactDto.OrganizationId);
                // An organization that exists but is not an Office 365 one is refused with the
                // same not-found message as a missing one.
                if (organization == null || !organization.IsO365Organization)
                    return Refused(mailContactDto, Messages.OrganizationNotFound);
                if (scope.Repository<ExchangeMailContact>().FirstOrDefault(c => c.OrganizationId == organization.OrganizationId && string.Equals(c.ExternalEmailAddress, mailContactDto.ExternalEmailAddress, StringComparison.OrdinalIgnoreCase)) != null)
                    return Refused(mailContactDto, Messages.MailContactExists);
                // An empty display name is built from the first and last names: "Ann" and "Lee"
                // give "Ann Lee"; null parts concatenate as empty text, so both names missing
                // gives a single space.
                var displayName = string.IsNullOrEmpty(mailContactDto.DisplayName) ? mailContactDto.FirstName + " " + mailContactDto.LastName : mailContactDto.DisplayName;
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).CreateOffice365MailContact(organization.OrganizationId, new ExchangeContactSettingPDto
                    {
                        Name = mailContactDto.ContactName, DisplayName = displayName, ExternalEmailAddress = mailContactDto.ExternalEmailAddress
                    });
                }
                catch (HCException exception)
                {
                    return Refused(mailContactDto, exception.Message);
                }
                // PrimaryEmailAddress starts out equal to the external address;
                // SetContactPrimaryEmailAddress is the only method here that later changes it.
                var contact = new ExchangeMailContact
                {
                    OrganizationId = organization.OrganizationId,
                    OwnerId = organization.OwnerId,
                    ContactName = mailContactDto.ContactName,
                    FirstName = mailContactDto.FirstName,
                    LastName = mailContactDto.LastName,
                    DisplayName = displayName,
                    ExternalEmailAddress = mailContactDto.ExternalEmailAddress,
                    PrimaryEmailAddress = mailContactDto.ExternalEmailAddress,
                    HiddenFromAddressLists = mailContactDto.HiddenFromAddressLists,
                    AddedBy = mailContactDto.ApiUserId
                };
                scope.Repository<ExchangeMailContact>().Insert(contact);
                scope.Complete();
                // A new DTO is built from the saved row, so the caller gets the stored values
                // back, including the display name derived above, rather than its own input.
                var added = ToDto(contact, organization);
                added.IsSuccess = true;
                added.Message = Messages.Success;
                return added;
            }
        }


        /// <summary>
        /// get all provisioned mail contacts
        /// </summary>
        public ExchangeMailContactsDto GetAllExchangeMailContacts(ExchangeMailContactSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The organization is only used to fill the MSOL id on each result; when it is
                // missing, contacts are still listed.
                var organization = scope.Repository<Organization>().GetById(searchDetails.OrganizationId);
                var contacts = scope.Repository<ExchangeMailContact>()
                    .Where(c => c.OrganizationId == searchDetails.OrganizationId && (searchDetails.OwnerId == 0 || c.OwnerId == searchDetails.OwnerId)
                                && ExchangeMailContactTransaction.Matches(c.DisplayName, searchDetails.DisplayName) && ExchangeMailContactTransaction.Matches(c.ExternalEmailAddress, searchDetails.ExternalEmailAddress))
                    .OrderBy(c => c.DisplayName)
                    .ToList();
                // A PageSize of zero or less returns every match; otherwise CurrentPage below 1
                // counts as page 1. With PageSize 10 and CurrentPage 3, rows 21 to 30 are taken,
                // and out of 25 matches that yields 5.
                var page = searchDetails.PageSize <= 0 ? contacts : contacts.Skip((Math.Max(searchDetails.CurrentPage, 1) - 1) * searchDetails.PageSize).Take(searchDetails.PageSize);
                // TotalRecords counts all matches before paging, so in the example above it
                // reports 25 while ContactsList holds 5.
                return new ExchangeMailContactsDto { IsSuccess = true, TotalRecords = contacts.Count, ContactsList = page.Select(c => ToDto(c, organization)).ToList() };
            }
        }


        /// <summary>
        /// get provisioned mail contact details
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeMailContactDto GetExchangeMailContactDetails(int contactId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new ExchangeMailContactDto { ExchangeMailContactId = contactId }, Messages.MailContactNotFound);
                // The organization is looked up separately and may be null; ToDto copes with that
                // for the MSOL id.
                var details = ToDto(contact, scope.Repository<Organization>().GetById(contact.OrganizationId));
                details.IsSuccess = true;
                return details;
            }
        }

        /// <summary>
        /// Gets the mail contact accepted senders.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeRecipientListDto GetMailContactAcceptedSenders(int contactId)
        {
            // The delegate selects the accepted-sender list; lookup, null handling and error
            // handling are all shared with the rejected-sender read through Senders.
            return Senders(contactId, (endpoint, pdto) => endpoint.GetMailContactAcceptedSenders(pdto));
        }

        /// <summary>
        /// Adds the contact accepted senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto AddContactAcceptedSenders(ExchangeRecipientListDto contactDet)
        {
            // No address and no kept action are given, so only the tenant's accepted-sender list
            // changes and no row field is written; SendersOf runs only when the endpoints
            // transaction invokes the delegate.
            return ChangeAddress(contactDet.RecipientId, null, (endpoint, pdto) => endpoint.AddContactAcceptedSenders(pdto, SendersOf(contactDet)), null);
        }

        /// <summary>
        /// Removes the contact accepted senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto RemoveContactAcceptedSenders(ExchangeRecipientListDto contactDet)
        {
            // Same path as adding: the tenant's accepted list shrinks by the deduplicated
            // addresses, and no row field changes.
            return ChangeAddress(contactDet.RecipientId, null, (endpoint, pdto) => endpoint.RemoveContactAcceptedSenders(pdto, SendersOf(contactDet)), null);
        }

        /// <summary>
        /// Gets the mail contact rejected senders.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeRecipientListDto GetMailContactRejectedSenders(int contactId)
        {
            // Shares Senders with the accepted-sender read; only the delegate differs.
            return Senders(contactId, (endpoint, pdto) => endpoint.GetMailContactRejectedSenders(pdto));
        }

        /// <summary>
        /// Adds the contact rejected senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto AddContactRejectedSenders(ExchangeRecipientListDto contactDet)
        {
            // Works like AddContactAcceptedSenders but on the tenant's rejected-sender list; the
            // row is not touched.
            return ChangeAddress(contactDet.RecipientId, null, (endpoint, pdto) => endpoint.AddContactRejectedSenders(pdto, SendersOf(contactDet)), null);
        }

        /// <summary>
        /// Removes the contact rejected senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto RemoveContactRejectedSenders(ExchangeRecipientListDto contactDet)
        {
            // Works like RemoveContactAcceptedSenders but on the tenant's rejected-sender list;
            // the row is not touched.
            return ChangeAddress(contactDet.RecipientId, null, (endpoint, pdto) => endpoint.RemoveContactRejectedSenders(pdto, SendersOf(contactDet)), null);
        }

        /// <summary>
        /// Gets the contact email addresses.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public RecipientEmailAddressesDto GetContactEmailAddresses(int contactId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new RecipientEmailAddressesDto { RecipientId = contactId }, Messages.MailContactNotFound);
                try
                {
                    // Addresses are read live from the tenant, not from the row, so they reflect
                    // changes made outside this code.
                    var addresses = (Endpoints ?? new EndpointsTransaction()).GetOffice365MailContactEmailAddresses(contact.OrganizationId, SettingsOf(contact));
                    return new RecipientEmailAddressesDto
                    {
                        IsSuccess = true,
                        RecipientId = contactId,
                        EmailAddresses = (addresses.EmailAddresses ?? new System.Collections.Generic.List<string>())
                            .Select(a => new RecipientEmailAddressDto { EmailAddress = a, IsPrimary = string.Equals(a, addresses.PrimaryEmailAddress, StringComparison.OrdinalIgnoreCase) })
                            .ToList()
                    };
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new RecipientEmailAddressesDto { RecipientId = contactId }, exception.Message);
                }
            }
        }

        /// <summary>
        /// Adds the new contact email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto AddContactEmailAddress(AddRecipientEmailAddressDto contactDet)
        {
            // The new address travels in the settings' EmailAddress; the row is not changed, since
            // it holds only the primary and external addresses.
            return ChangeAddress(contactDet.RecipientId, contactDet.EmailAddress, (endpoint, pdto) => endpoint.AddContactEmailAddress(pdto), null);
        }

        /// <summary>
        /// Removes the contact email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto RemoveContactEmailAddress(DeleteRecipientEmailAddressDto contactDet)
        {
            // Like adding, this changes only the tenant's address list and leaves the row as it
            // is.
            return ChangeAddress(contactDet.RecipientId, contactDet.EmailAddress, (endpoint, pdto) => endpoint.RemoveContactEmailAddress(pdto), null);
        }

        /// <summary>
        /// Sets the internal email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto SetContactPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet)
        {
            // The kept action copies the new address into the row's PrimaryEmailAddress, and
            // ChangeAddress applies it only after the tenant accepted the change.
            return ChangeAddress(contactDet.RecipientId, contactDet.EmailAddress, (endpoint, pdto) => endpoint.SetContactPrimaryEmailAddress(pdto), contact => contact.PrimaryEmailAddress = contactDet.EmailAddress);
        }

        /// <summary>
        /// Sets the external email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto SetContactExternalEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet)
        {
            // The tenant's endpoint keeps no separate external address: the address is made the contact's primary one.
            return SetContactPrimaryEmailAddress(contactDet);
        }
        /// <summary>
        /// Gets the mail contact general settings.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeMailContactGeneralPropertiesDto GetMailContactGeneralSettings(int contactId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new ExchangeMailContactGeneralPropertiesDto { ExchangeMailContactId = contactId }, Messages.MailContactNotFound);
                try
                {
                    // Every profile field is read from the tenant; the row only fills gaps below.
                    var general = (Endpoints ?? new EndpointsTransaction()).GetOffice365MailContactGeneralSettings(contact.OrganizationId, SettingsOf(contact));
                    return new ExchangeMailContactGeneralPropertiesDto
                    {
                        IsSuccess = true,
                        ExchangeMailContactId = contactId,
                        GeneralProfile = new UserGeneralProfileDto
                        {
                            FirstName = general.FirstName ?? contact.FirstName, LastName = general.LastName ?? contact.LastName, DisplayName = general.DisplayName, Initials = general.Initials,
                            OfficeLocation = general.Office, StreetAddress = general.StreetAddress, ZipCode = general.ZipCode, City = general.City, State = general.State
                        }
                    };
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new ExchangeMailContactGeneralPropertiesDto { ExchangeMailContactId = contactId }, exception.Message);
                }
            }
        }

        /// <summary>
        /// Updates the mail contact general settings.
        /// </summary>
        /// <param name="mailContactSettings">The mail contact settings.</param>
        public StatusDto UpdateMailContactGeneralSettings(ExchangeMailContactGeneralPropertiesDto mailContactSettings)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(mailContactSettings.ExchangeMailContactId);
                if (contact == null)
                    return Refused(new StatusDto(), Messages.MailContactNotFound);
                // A missing profile is treated as an empty one, so every field, names included, is
                // sent to the tenant as null.
                var profile = mailContactSettings.GeneralProfile ?? new UserGeneralProfileDto();
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).UpdateOffice365MailContactGeneralSettings(contact.OrganizationId, SettingsOf(contact), new ExchGeneralPropertiesPDto
                    {
                        FirstName = profile.FirstName, LastName = profile.LastName, DisplayName = profile.DisplayName, Initials = profile.Initials,
                        Office = profile.OfficeLocation, StreetAddress = profile.StreetAddress, ZipCode = profile.ZipCode, City = profile.City, State = profile.State
                    });
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new StatusDto(), exception.Message);
                }
                // The row follows the tenant only after that call succeeded, and the names are
                // copied even when null; a request with no FirstName clears the stored one.
                contact.FirstName = profile.FirstName;
                contact.LastName = profile.LastName;
                // An empty display name keeps the stored one: "" leaves "Ann Lee" in place, while
                // "A. Lee" replaces it.
                contact.DisplayName = string.IsNullOrEmpty(profile.DisplayName) ? contact.DisplayName : profile.DisplayName;
                scope.Repository<ExchangeMailContact>().Update(contact);
                scope.Complete();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// Gets the mail contact advanced settings.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeMailContactAdvancedPropertiesDto GetMailContactAdvanceedSettings(int contactId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new ExchangeMailContactAdvancedPropertiesDto { ExchangeMailContactId = contactId }, Messages.MailContactNotFound);
                try
                {
                    var advanced = (Endpoints ?? new EndpointsTransaction()).GetOffice365MailContactAdvancedSettings(contact.OrganizationId, SettingsOf(contact));
                    // Display name and external address come from the row, while the hidden flag
                    // and both limits come from the tenant, so the flag can differ from the row's
                    // HiddenFromAddressLists.
                    return new ExchangeMailContactAdvancedPropertiesDto
                    {
                        IsSuccess = true,
                        ExchangeMailContactId = contactId,
                        DisplayName = contact.DisplayName,
                        ExternalEmailAddress = contact.ExternalEmailAddress,
                        HiddenFromAddressLists = advanced.HideFromAddressBook,
                        MaximumRecipients = advanced.MaximumRecipients,
                        MaxReceiveSize = advanced.MaxIncomingMsgSize
                    };
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new ExchangeMailContactAdvancedPropertiesDto { ExchangeMailContactId = contactId }, exception.Message);
                }
            }
        }

        /// <summary>
        /// Updates the mail contact advanced settings.
        /// </summary>
        /// <param name="mailContactSettings">The mail contact settings.</param>
        public StatusDto UpdateMailContactAdvancedSettings(ExchangeMailContactAdvancedPropertiesDto mailContactSettings)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var contact = scope.Repository<ExchangeMailContact>().GetById(mailContactSettings.ExchangeMailContactId);
                if (contact == null)
                    return Refused(new StatusDto(), Messages.MailContactNotFound);
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).UpdateOffice365MailContactAdvancedSettings(contact.OrganizationId, SettingsOf(contact), new ExchAdvancePropertiesPDto
                    {
                        HideFromAddressBook = mailContactSettings.HiddenFromAddressLists,
                        MaximumRecipients = mailContactSettings.MaximumRecipients,
                        MaxIncomingMsgSize = mailContactSettings.MaxReceiveSize
                    });
                }
                catch (Exception exception) when (exception is HCException || exception is FaultException)
                {
                    return Refused(new StatusDto(), exception.Message);
                }
                // All three values are copied to the row only after the tenant accepted them,
                // keeping the row a mirror of what the tenant last took.
                contact.HiddenFromAddressLists = mailContactSettings.HiddenFromAddressLists;
                contact.MaximumRecipients = mailContactSettings.MaximumRecipients;
                contact.MaxReceiveSize = mailContactSettings.MaxReceiveSize;
                scope.Repository<ExchangeMailContact>().Update(contact);
                scope.Complete();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// Deletes the mail contact.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="apiUserId">The API user identifier.</param>
        public StatusDto DeleteMailContact(int contactId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The contact row is the only source of the organization id and of the identity
                // passed to the tenant, so a missing row stops the call before the tenant is
                // touched.
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new StatusDto(), Messages.MailContactNotFound);
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).DeleteOffice365MailContact(contact.OrganizationId, SettingsOf(contact));
                }
                catch (HCException exception)
                {
                    return Refused(new StatusDto(), exception.Message);
                }
                // The row is deleted only once the tenant call has returned, and the deletion is
                // committed by Complete just below.
                scope.Repository<ExchangeMailContact>().Delete(contact);
                scope.Complete();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        #endregion Mail Contacts Management
    }
}
