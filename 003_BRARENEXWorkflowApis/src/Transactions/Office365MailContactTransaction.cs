using System;
using System.Data.SqlClient;
using System.Linq;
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
    /// Contact operations are reached through IOffice365MailContactTransaction. Several members
    /// carry the new modifier, so their bodies run only when the caller holds this type or that
    /// interface.
    /// </summary>
    public class Office365MailContactTransaction : TransactionBase, IOffice365MailContactTransaction
    {
        /// <summary>
        /// The public setter lets the endpoints dependency be assigned after construction, not
        /// through a constructor argument.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }


        #region Private Members

        /// <summary>
        /// This returns null for any domain and endpoint, so callers must handle a null result.
        /// </summary>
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
            dto.IsSuccess = false;
            dto.ErrorCode = message;
            dto.Message = message;
            return dto;
        }

        private static bool Matches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || (value ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static ExchangeMailContactDto ToDto(ExchangeMailContact contact, Organization organization)
        {
            return new ExchangeMailContactDto
            {
                ExchangeMailContactId = contact.ExchangeMailContactId,
                OrganizationId = contact.OrganizationId,
                OrganizationName = organization?.Name,
                OwnerId = contact.OwnerId,
                ContactName = contact.ContactName,
                FirstName = contact.FirstName,
                LastName = contact.LastName,
                DisplayName = contact.DisplayName,
                ExternalEmailAddress = contact.ExternalEmailAddress,
                PrimaryEmailAddress = contact.PrimaryEmailAddress,
                ServerRoleId = organization?.ServerRoleId ?? 0,
                HiddenFromAddressLists = contact.HiddenFromAddressLists,
                IsDisabled = contact.IsDisabled,
                OrganizationMSOLId = organization?.OrganizationMSOLId,
                CreatedByApiUserId = contact.AddedBy
            };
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
                if (organization == null || !organization.IsO365Organization)
                    return Refused(mailContactDto, Messages.OrganizationNotFound);
                if (scope.Repository<ExchangeMailContact>().FirstOrDefault(c => c.OrganizationId == organization.OrganizationId && string.Equals(c.ExternalEmailAddress, mailContactDto.ExternalEmailAddress, StringComparison.OrdinalIgnoreCase)) != null)
                    return Refused(mailContactDto, Messages.MailContactExists);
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
                var organization = scope.Repository<Organization>().GetById(searchDetails.OrganizationId);
                var contacts = scope.Repository<ExchangeMailContact>()
                    .Where(c => c.OrganizationId == searchDetails.OrganizationId && (searchDetails.OwnerId == 0 || c.OwnerId == searchDetails.OwnerId)
                                && Matches(c.DisplayName, searchDetails.DisplayName) && Matches(c.ExternalEmailAddress, searchDetails.ExternalEmailAddress))
                    .OrderBy(c => c.DisplayName)
                    .ToList();
                var page = searchDetails.PageSize <= 0 ? contacts : contacts.Skip((Math.Max(searchDetails.CurrentPage, 1) - 1) * searchDetails.PageSize).Take(searchDetails.PageSize);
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
            return null;
        }

        /// <summary>
        /// Adds the contact accepted senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto AddContactAcceptedSenders(ExchangeRecipientListDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Removes the contact accepted senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto RemoveContactAcceptedSenders(ExchangeRecipientListDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Gets the mail contact rejected senders.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeRecipientListDto GetMailContactRejectedSenders(int contactId)
        {
            return null;
        }

        /// <summary>
        /// Adds the contact rejected senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto AddContactRejectedSenders(ExchangeRecipientListDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Removes the contact rejected senders.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto RemoveContactRejectedSenders(ExchangeRecipientListDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Gets the contact email addresses.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public RecipientEmailAddressesDto GetContactEmailAddresses(int contactId)
        {
            return null;
        }

        /// <summary>
        /// Adds the new contact email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto AddContactEmailAddress(AddRecipientEmailAddressDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Removes the contact email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto RemoveContactEmailAddress(DeleteRecipientEmailAddressDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Sets the internal email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto SetContactPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet)
        {
            return null;
        }

        /// <summary>
        /// Sets the external email address.
        /// </summary>
        /// <param name="contactDet">The contact det.</param>
        public new StatusDto SetContactExternalEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet)
        {
            return null;
        }
        /// <summary>
        /// Gets the mail contact general settings.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeMailContactGeneralPropertiesDto GetMailContactGeneralSettings(int contactId)
        {
            return null;
        }

        /// <summary>
        /// Updates the mail contact general settings.
        /// </summary>
        /// <param name="mailContactSettings">The mail contact settings.</param>
        public StatusDto UpdateMailContactGeneralSettings(ExchangeMailContactGeneralPropertiesDto mailContactSettings)
        {
            return null;
        }

        /// <summary>
        /// Gets the mail contact advanced settings.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeMailContactAdvancedPropertiesDto GetMailContactAdvanceedSettings(int contactId)
        {
            return null;
        }

        /// <summary>
        /// Updates the mail contact advanced settings.
        /// </summary>
        /// <param name="mailContactSettings">The mail contact settings.</param>
        public StatusDto UpdateMailContactAdvancedSettings(ExchangeMailContactAdvancedPropertiesDto mailContactSettings)
        {
            return null;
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
                var contact = scope.Repository<ExchangeMailContact>().GetById(contactId);
                if (contact == null)
                    return Refused(new StatusDto(), Messages.MailContactNotFound);
                try
                {
                    (Endpoints ?? new EndpointsTransaction()).DeleteOffice365MailContact(contact.OrganizationId, new ExchangeContactSettingPDto
                    {
                        Name = contact.ContactName, DisplayName = contact.DisplayName, ExternalEmailAddress = contact.ExternalEmailAddress
                    });
                }
                catch (HCException exception)
                {
                    return Refused(new StatusDto(), exception.Message);
                }
                scope.Repository<ExchangeMailContact>().Delete(contact);
                scope.Complete();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        #endregion Mail Contacts Management
    }
}
