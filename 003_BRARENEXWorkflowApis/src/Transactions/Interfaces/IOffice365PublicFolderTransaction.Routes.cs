using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The forms the office365/public-folders routes call; a change answers the status code its route sends
    /// (PublicFolderResultDto.HttpStatusCode) with its result.
    /// </summary>
    public partial interface IOffice365PublicFolderTransaction
    {
        /// <summary>
        /// The caller (its user id) the transaction runs for.
        /// </summary>
        int InvokedFor { get; set; }

        PublicFolderResultDto GetAllPublicFolders(ExchangePublicFolderSearchDto searchDto);

        PublicFolderResultDto CreatePublicFolder(ExchangePublicFolderDto input);

        ExchangePublicFolderDto GetPublicFolderDetails(int publicFolderId);

        ExchangePublicFolderDto GetPublicFolderDetailsForDeletion(int publicFolderId);

        PublicFolderResultDto GetPublicFolderObjectIdInExchangeOnline(ExchangePublicFolderDto folder);

        void DeletePublicFoldeFromLocalDb(int publicFolderId);

        PublicFolderResultDto EnableDisablePublicFolder(ExchangePublicFolderEnableDisableDto input);

        PublicFolderResultDto UpdateExchangePublicFolderGeneralProperties(ExchangePublicFolderGeneralPropertiesDto input);

        ExchangePublicFolderGeneralPropertiesDto GetPublicFolderGeneralProperties(int publicFolderId);

        PublicFolderResultDto UpdateExchangePublicFolderAdvancedProperties(ExchangePublicFolderAdvancedPropertiesDto input);

        ExchangePublicFolderAdvancedPropertiesDto GetPublicFolderAdvancedProperties(int publicFolderId);

        ExchangePFUsersListDto GetPublicFolderPermissions(int publicFolderId);

        PublicFolderResultDto UpdatePublicFolderPermissions(UpdatePFClientPermission input);

        ExchangeRecipientListDto GetAcceptedSenders(ExchangePublicFolderDto folder);

        ExchangeRecipientListDto GetRejectedSenders(ExchangePublicFolderDto folder);

        PublicFolderResultDto AddRecipientEmailAddress(AddRecipientEmailAddressDto input);

        PublicFolderResultDto DeleteRecipientEmailAddress(DeleteRecipientEmailAddressDto input);

        PublicFolderResultDto GetForwardingAddress(int publicFolderId);

        PublicFolderResultDto UpdateForwardingAddress(ExchangePublicFolderForwardingDto input, List<string> domains);
    }
}
