using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A request body for a mail contact's route, keyed by the route's contact id (the transaction takes the id in the body).
    /// </summary>
    public static class RecipientDtoExtensions
    {
        public static ExchangeRecipientListDto ForRecipient(this ExchangeRecipientListDto dto, int recipientId) { dto.RecipientId = recipientId; return dto; }

        public static AddRecipientEmailAddressDto ForRecipient(this AddRecipientEmailAddressDto dto, int recipientId) { dto.RecipientId = recipientId; return dto; }

        public static DeleteRecipientEmailAddressDto ForRecipient(this DeleteRecipientEmailAddressDto dto, int recipientId) { dto.RecipientId = recipientId; return dto; }

        public static SetRecipientPrimaryEmailAddressDto ForRecipient(this SetRecipientPrimaryEmailAddressDto dto, int recipientId) { dto.RecipientId = recipientId; return dto; }

        public static ExchangeMailContactGeneralPropertiesDto ForContact(this ExchangeMailContactGeneralPropertiesDto dto, int contactId) { dto.ExchangeMailContactId = contactId; return dto; }

        public static ExchangeMailContactAdvancedPropertiesDto ForContact(this ExchangeMailContactAdvancedPropertiesDto dto, int contactId) { dto.ExchangeMailContactId = contactId; return dto; }
    }
}
