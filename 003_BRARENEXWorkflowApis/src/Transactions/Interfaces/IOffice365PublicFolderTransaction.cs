/*
 * Declares what a public folder transaction offers: creating, listing and reading public folders,
 * and then managing one folder's accepted and rejected senders, email addresses, client
 * permissions, general and mail settings, forwarding, mail enabling and deletion. Reads take the
 * folder's int id and return a dto, and changes take a dto and answer with a StatusDto. The alias
 * pins ExchangePublicFolderDeleteDto to the Models.Exchange type for DeletePublicFolder.
 */
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using ExchangePublicFolderDeleteDto = BRARENEX.Workflow.Apis.Models.Exchange.ExchangePublicFolderDeleteDto;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOffice365PublicFolderTransaction
    {
        ExchangePublicFolderDto AddExchangePublicFolder(ExchangePublicFolderDto publicFolderDto);

        /// <summary>
        /// The search criteria come as one dto, and the matches come back together in a single
        /// ExchangePublicFoldersDto.
        /// </summary>
        ExchangePublicFoldersDto GetAllExchangePublicFolders(
            ExchangePublicFolderSearchDto searchDetails);


        ExchangePublicFolderDto GetExchangePublicFolderDetails(int publicFolderId);

        /// <summary>
        /// Accepted and rejected senders each form a get, add and remove trio. All three use
        /// ExchangeRecipientListDto, so the list shape that Get returns is the shape that Add and
        /// Remove take.
        /// </summary>
        ExchangeRecipientListDto GetPublicFolderAcceptedSenders(int publicFolderId);

        StatusDto AddPublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet);

        StatusDto RemovePublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet);

        ExchangeRecipientListDto GetPublicFolderRejectedSenders(int publicFolderId);

        StatusDto AddPublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet);

        StatusDto RemovePublicFolderRejectedSenders (ExchangeRecipientListDto publicFolderDet);

        /// <summary>
        /// Unlike the sender lists, adding and deleting an email address each take their own dto,
        /// not the RecipientEmailAddressesDto that Get returns.
        /// </summary>
        RecipientEmailAddressesDto GetPublicFolderEmailAddresses(int publicFolderId);

        StatusDto AddPublicFolderEmailAddress(AddRecipientEmailAddressDto publicFolderDet);

        StatusDto DeletePublicFolderEmailAddress(DeleteRecipientEmailAddressDto publicFolderDet);

        ExchangePFUsersListDto GetPublicFolderClientPermission(int publicFolderId);

        StatusDto UpdatePublicFolderClientPermission(UpdatePFClientPermission publicFolderDet);

        /// <summary>
        /// For general and mail settings, Get returns the same dto type that Update takes, so one
        /// type serves a read, change and write round trip.
        /// </summary>
        StatusDto UpdatePublicFolderSettings(ExchangePublicFolderGeneralPropertiesDto publicFolderProp);

        ExchangePublicFolderGeneralPropertiesDto GetPublicFolderSettings(int publicFolderId);

        StatusDto UpdatePublicFolderMailSettings(ExchangePublicFolderAdvancedPropertiesDto publicFolderProp);

        ExchangePublicFolderAdvancedPropertiesDto GetPublicFolderMailSettings(int publicFolderId);

        ExchangePublicFolderForwardingDto GetPublicFolderForwardingAddresses(int publicFolderId);

        StatusDto UpdatePublicFolderForwardingAddresses(ExchangePublicFolderForwardingDto publicFolderForwardingDto);

        /// <summary>
        /// Mail enabling and disabling take the same ExchangePublicFolderEnableDisableDto type.
        /// </summary>
        StatusDto MailEnablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto);

        StatusDto MailDisablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto);

        StatusDto DeletePublicFolder(ExchangePublicFolderDeleteDto deleteDto);
    }
}
