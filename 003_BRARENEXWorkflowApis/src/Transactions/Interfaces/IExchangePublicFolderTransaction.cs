/*
 * Declares the operations on Exchange public folders: creating, finding and reading folders,
 * sender restrictions, e-mail addresses, client permissions, general and mail settings,
 * forwarding, mail-enabling and deletion, plus two syncs run per Exchange server. Reads take an
 * int folder id. Writes mostly take a DTO and return a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IExchangePublicFolderTransaction
    {
        ExchangePublicFolderDto AddExchangePublicFolder(ExchangePublicFolderDto publicFolderDto);

        ExchangePublicFoldersDto GetAllExchangePublicFolders(ExchangePublicFolderSearchDto searchDetails);

        ExchangePublicFolderDto GetExchangePublicFolderDetails(int publicFolderId);

        /// <summary>
        /// Returns the ExchangeRecipientListDto type that the accepted-sender Add and Remove calls
        /// take. The rejected-sender calls follow the same pattern.
        /// </summary>
        ExchangeRecipientListDto GetPublicFolderAcceptedSenders(int publicFolderId);

        StatusDto AddPublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet);

        StatusDto RemovePublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet);

        ExchangeRecipientListDto GetPublicFolderRejectedSenders(int publicFolderId);

        StatusDto AddPublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet);

        StatusDto RemovePublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet);

        RecipientEmailAddressesDto GetPublicFolderEmailAddresses(int publicFolderId);

        StatusDto AddPublicFolderEmailAddress(AddRecipientEmailAddressDto publicFolderDet);

        StatusDto DeletePublicFolderEmailAddress(DeleteRecipientEmailAddressDto publicFolderDet);

        /// <summary>
        /// Reading returns an ExchangePFUsersListDto, while updating takes an
        /// UpdatePFClientPermission, so the two sides use different types.
        /// </summary>
        ExchangePFUsersListDto GetPublicFolderClientPermission(int publicFolderId);

        StatusDto UpdatePublicFolderClientPermission(UpdatePFClientPermission publicFolderDet);

        /// <summary>
        /// The general properties DTO goes with UpdatePublicFolderSettings and
        /// GetPublicFolderSettings. The advanced properties DTO goes with the Mail settings pair
        /// below.
        /// </summary>
        StatusDto UpdatePublicFolderSettings(ExchangePublicFolderGeneralPropertiesDto publicFolderProp);

        ExchangePublicFolderGeneralPropertiesDto GetPublicFolderSettings(int publicFolderId);

        StatusDto UpdatePublicFolderMailSettings(ExchangePublicFolderAdvancedPropertiesDto publicFolderProp);

        ExchangePublicFolderAdvancedPropertiesDto GetPublicFolderMailSettings(int publicFolderId);

        ExchangePublicFolderForwardingDto GetPublicFolderForwardingAddresses(int publicFolderId);

        StatusDto UpdatePublicFolderForwardingAddresses(ExchangePublicFolderForwardingDto publicFolderForwardingDto);

        /// <summary>
        /// Enabling and disabling take the same ExchangePublicFolderEnableDisableDto.
        /// </summary>
        StatusDto MailEnablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto);

        StatusDto MailDisablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto);

        StatusDto DeletePublicFolder(ExchangePublicFolderDeleteDto deleteDto);

    
        /// <summary>
        /// Both syncs take an Exchange server id rather than a folder id.
        /// </summary>
        StatusDto SyncPfs(int exchangeServerId);
        StatusDto SyncPfPermissions(int exchangeServerId);
    }
}
