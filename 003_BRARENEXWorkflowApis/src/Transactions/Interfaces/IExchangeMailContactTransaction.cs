/*
 * Declares the operations on Exchange mail contacts: creating, finding, reading, updating and
 * deleting contacts, and managing their sender restrictions, e-mail addresses and general and
 * advanced settings. Reads take an int contact id. Most changes return a StatusDto, and the
 * accepted and rejected sender lists share ExchangeRecipientListDto between Get, Add and Remove.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeMailContactTransaction
    {
        ExchangeMailContactDto AddExchangeMailContact(ExchangeMailContactDto mailContactDto);

        ExchangeMailContactsDto GetAllExchangeMailContacts(ExchangeMailContactSearchDto searchDetails);
        
        ExchangeMailContactDto GetExchangeMailContactDetails(int contactId);
        
        /// <summary>
        /// The returned list type is the same one AddContactAcceptedSenders and
        /// RemoveContactAcceptedSenders take.
        /// </summary>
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
        /// Shares SetRecipientPrimaryEmailAddressDto with SetContactPrimaryEmailAddress, so one DTO
        /// type feeds both setters.
        /// </summary>
        StatusDto SetContactExternalEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet);

        StatusDto DeleteMailContact(int contactId, int apiUserId);

        /// <summary>
        /// Returns the contact DTO type rather than a StatusDto.
        /// </summary>
        ExchangeMailContactDto UpdateExchangeMailContact(ExchangeMailContactDto mailContactDto);

        ExchangeMailContactGeneralPropertiesDto GetMailContactGeneralSettings(int contactId);

        StatusDto UpdateMailContactGeneralSettings(ExchangeMailContactGeneralPropertiesDto mailContactSettings);

        /// <summary>
        /// Reads the advanced settings that UpdateMailContactAdvancedSettings writes.
        /// </summary>
        ExchangeMailContactAdvancedPropertiesDto GetMailContactAdvanceedSettings(int contactId);

        StatusDto UpdateMailContactAdvancedSettings(ExchangeMailContactAdvancedPropertiesDto mailContactSettings);

    }
}
