using System;
using System.Data.SqlClient;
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

        #endregion Private Members


        #region Mail Contacts Management

        /// <summary>
        ///     Add provisioned mail contact to database
        /// </summary>
        /// <param name="mailContactDto">The mail contact.</param>
        public ExchangeMailContactDto AddExchangeMailContact(ExchangeMailContactDto mailContactDto)
        {
            return null;
        }


        /// <summary>
        /// get all provisioned mail contacts
        /// </summary>
        public ExchangeMailContactsDto GetAllExchangeMailContacts(ExchangeMailContactSearchDto searchDetails)
        {
            return null;
        }


        /// <summary>
        /// get provisioned mail contact details
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        public ExchangeMailContactDto GetExchangeMailContactDetails(int contactId)
        {
            return null;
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
            return null;
        }

        #endregion Mail Contacts Management
    }
}
