/*
 * Declares the Exchange mail contact operations: creating, searching and reading contacts, and
 * managing their accepted and rejected senders and email addresses. It also covers general and
 * advanced settings and deletion. Reads take the contact id, while changes take a DTO and return a
 * status.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365MailContactTransaction
    {
        ExchangeMailContactDto AddExchangeMailContact(ExchangeMailContactDto mailContactDto);

        ExchangeMailContactsDto GetAllExchangeMailContacts(ExchangeMailContactSearchDto searchDetails);

        ExchangeMailContactDto GetExchangeMailContactDetails(int contactId);

        ExchangeRecipientListDto GetMailContactAcceptedSenders(int contactId);

        StatusDto AddContactAcceptedSenders(ExchangeRecipientListDto contactDet);

        StatusDto RemoveContactAcceptedSenders(ExchangeRecipientListDto contactDet);

        ExchangeRecipientListDto GetMailContactRejectedSenders(int contactId);

        StatusDto AddContactRejectedSenders(ExchangeRecipientListDto contactDet);

        StatusDto RemoveContactRejectedSenders(ExchangeRecipientListDto contactDet);

        RecipientEmailAddressesDto GetContactEmailAddresses(int contactId);

        StatusDto AddContactEmailAddress(AddRecipientEmailAddressDto contactDet);

        StatusDto RemoveContactEmailAddress(DeleteRecipientEmailAddressDto contactDet);

        StatusDto SetContactPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet);

        /// <summary>
        /// Uses the same DTO type as SetContactPrimaryEmailAddress, so the two differ only in which
        /// address they set.
        /// </summary>
        StatusDto SetContactExternalEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet);

        /// <summary>
        /// The only call here that takes the acting API user's id, passed after the contact id.
        /// </summary>
        StatusDto DeleteMailContact(int contactId, int apiUserId);

        ExchangeMailContactGeneralPropertiesDto GetMailContactGeneralSettings(int contactId);

        StatusDto UpdateMailContactGeneralSettings(ExchangeMailContactGeneralPropertiesDto mailContactSettings);

        ExchangeMailContactAdvancedPropertiesDto GetMailContactAdvanceedSettings(int contactId);

        /// <summary>
        /// Returns only a status, where GetMailContactAdvanceedSettings returns the full advanced
        /// settings DTO.
        /// </summary>
        StatusDto UpdateMailContactAdvancedSettings(ExchangeMailContactAdvancedPropertiesDto mailContactSettings);
    }
}
