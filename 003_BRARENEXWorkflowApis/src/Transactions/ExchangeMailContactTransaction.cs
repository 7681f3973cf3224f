/*
 * Exposes mail contact operations as public methods that each manage their own unit of work:
 * create, search, read, update and delete, accepted and rejected sender lists, general and
 * advanced settings, and email addresses. Every public method requests a unit of work from
 * GetUnitOfWorkFactory(). It passes its arguments unchanged to the same-named overload that also
 * takes that unit of work, and disposes the unit of work when the call ends. The Endpoints and
 * Triggers properties hold collaborator transactions that callers assign, and both start out null.
 */
using System.Net.Http;
using BRARENEX.Common;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Provisioning.Endpoints;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangeMailContactTransaction : ExchangeBaseTransaction, IExchangeMailContactTransaction
    {
        /// <summary>
        /// Backing field for Endpoints; it stays null until the setter assigns it, so code that
        /// reads it must run after that assignment.
        /// </summary>
        private IEndpointsTransaction _endpointTransaction;
        /// <summary>
        /// Backing field for Triggers; like _endpointTransaction it defaults to null and changes
        /// only through its property.
        /// </summary>
        private ITriggersTransaction _triggerTransaction;

        /// <summary>
        /// Plain read/write access with no validation, so assigning null is accepted and replaces
        /// any earlier value.
        /// </summary>
        public IEndpointsTransaction Endpoints {
            get { return _endpointTransaction; }
            set { _endpointTransaction = value; }
        }

        /// <summary>
        /// Same pass-through as Endpoints: the getter returns whatever was last assigned, including
        /// null.
        /// </summary>
        public ITriggersTransaction Triggers
        {
            get { return _triggerTransaction; }
            set { _triggerTransaction = value; }
        }

        #region Mail Contacts
        /// <summary>
        /// Public entry points in this region share one shape: open a unit of work, delegate to the
        /// overload that takes it, and return that overload's result.
        /// </summary>
        public ExchangeMailContactDto AddExchangeMailContact(ExchangeMailContactDto mailContactDto)
        {
            // The using block disposes the unit of work after the return value has been computed,
            // and also if the delegated call throws, so no caller has to release it.
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                // The DTO returned is whatever the overload produced; this wrapper neither checks
                // nor converts it.
                return AddExchangeMailContact(mailContactDto, uow);
            }
        }

        /// <summary>
        /// Search criteria pass through unchanged, so any filtering or paging rules live in the
        /// overload.
        /// </summary>
        public ExchangeMailContactsDto GetAllExchangeMailContacts(ExchangeMailContactSearchDto searchDetails)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetAllExchangeMailContacts(searchDetails, uow);
            }
        }

        /// <summary>
        /// contactId is not validated here; a zero or unknown id reaches the overload as given.
        /// </summary>
        public ExchangeMailContactDto GetExchangeMailContactDetails(int contactId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetExchangeMailContactDetails(contactId, uow);
            }
        }

        public ExchangeMailContactDto UpdateExchangeMailContact(ExchangeMailContactDto mailContactDto)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return UpdateExchangeMailContact(mailContactDto, uow);
            }
        }

        /// <summary>
        /// Accepted and rejected senders each come as a read, add and remove trio, and each call
        /// opens its own unit of work. An add followed by a read therefore runs in two separate
        /// units of work, not one.
        /// </summary>
        public ExchangeRecipientListDto GetMailContactAcceptedSenders(int contactId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetMailContactAcceptedSenders(contactId, uow);
            }
        }

        public StatusDto AddContactAcceptedSenders(ExchangeRecipientListDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return AddContactAcceptedSenders(contactDet, uow);
            }
        }

        public StatusDto RemoveContactAcceptedSenders(ExchangeRecipientListDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return RemoveContactAcceptedSenders(contactDet, uow);
            }
        }

        public ExchangeRecipientListDto GetMailContactRejectedSenders(int contactId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetMailContactRejectedSenders(contactId, uow);
            }
        }

        public StatusDto AddContactRejectedSenders(ExchangeRecipientListDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return AddContactRejectedSenders(contactDet, uow);
            }
        }

        public StatusDto RemoveContactRejectedSenders(ExchangeRecipientListDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return RemoveContactRejectedSenders(contactDet, uow);
            }
        }

        public ExchangeMailContactGeneralPropertiesDto GetMailContactGeneralSettings(int contactId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetMailContactGeneralSettings(contactId, uow);
            }
        }

        public StatusDto UpdateMailContactGeneralSettings(ExchangeMailContactGeneralPropertiesDto mailContactSettings)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return UpdateMailContactGeneralSettings(mailContactSettings, uow);
            }
        }

        public ExchangeMailContactAdvancedPropertiesDto GetMailContactAdvanceedSettings(int contactId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetMailContactAdvanceedSettings(contactId, uow);
            }
        }

        /// <summary>
        /// The matching read and write of advanced settings run in separate units of work, so a
        /// read-modify-write sequence spans two of them.
        /// </summary>
        public StatusDto UpdateMailContactAdvancedSettings(ExchangeMailContactAdvancedPropertiesDto mailContactSettings)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return UpdateMailContactAdvancedSettings(mailContactSettings, uow);
            }
        }

        public RecipientEmailAddressesDto GetContactEmailAddresses(int contactId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return GetContactEmailAddresses(contactId, uow);
            }
        }

        /// <summary>
        /// Adding, removing, setting primary and setting external email addresses are separate
        /// calls, each with its own unit of work, so none of them shares a unit of work with
        /// another.
        /// </summary>
        public StatusDto AddContactEmailAddress(AddRecipientEmailAddressDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return AddContactEmailAddress(contactDet, uow);
            }
        }

        public StatusDto RemoveContactEmailAddress(DeleteRecipientEmailAddressDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return RemoveContactEmailAddress(contactDet, uow);
            }
        }

        public StatusDto SetContactPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return SetContactPrimaryEmailAddress(contactDet, uow);
            }
        }

        /// <summary>
        /// Takes the same SetRecipientPrimaryEmailAddressDto type as SetContactPrimaryEmailAddress
        /// but delegates to the external-address overload instead.
        /// </summary>
        public StatusDto SetContactExternalEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return SetContactExternalEmailAddress(contactDet, uow);
            }
        }

        /// <summary>
        /// apiUserId is forwarded with the contact id to the overload; this wrapper does not use it
        /// itself.
        /// </summary>
        public StatusDto DeleteMailContact(int contactId, int apiUserId)
        {
            using (var uow = GetUnitOfWorkFactory().GetUnitOfWork())
            {
                return DeleteMailContact(contactId, apiUserId, uow);
            }
        }
        #endregion
    }
}
