namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Exchange public folders (ExchangePublicFolderController, prefix
    /// "exchange/public-folders"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class ExchangePublicFolderController
    {
        public const string AddPublicFolder = "exchange/public-folders";
        public const string DeletePublicFolder = "exchange/public-folders/{publicFolderId}";
        public const string GetPublicFolderDetail = "exchange/public-folders/{publicFolderId}";
        public const string GetAllPublicFolders = "exchange/public-folders";
        public const string GetPublicFolderGeneralProperties = "exchange/public-folders/{publicFolderId}/general-properties";
        public const string UpdatePublicFolderGeneralProperties = "exchange/public-folders/{publicFolderId}/general-properties";
        public const string GetPublicFolderAdvancedProperties = "exchange/public-folders/{publicFolderId}/advanced-properties";
        public const string UpdatePublicFolderAdvancedProperties = "exchange/public-folders/{publicFolderId}/advanced-properties";
        public const string GetPublicFolderEmailAddresses = "exchange/public-folders/{publicFolderId}/email-addresses";
        public const string AddPublicFolderEmailAddresses = "exchange/public-folders/{publicFolderId}/email-addresses";
        public const string DeletePublicFolderEmailAddresses = "exchange/public-folders/{publicFolderId}/email-addresses";
        public const string DeletePublicFolderAcceptedSenders = "exchange/public-folders/{publicFolderId}/accepted-senders";
        public const string AddPublicFolderAcceptedSenders = "exchange/public-folders/{publicFolderId}/accepted-senders";
        public const string GetPublicFolderAcceptedSenders = "exchange/public-folders/{publicFolderId}/accepted-senders";
        public const string DeletePublicFolderRejectedSenders = "exchange/public-folders/{publicFolderId}/rejected-senders";
        public const string AddPublicFolderRejectedSenders = "exchange/public-folders/{publicFolderId}/rejected-senders";
        public const string GetPublicFolderRejectedSenders = "exchange/public-folders/{publicFolderId}/rejected-senders";
        public const string AddPublicFolderForwardEmailAddress = "exchange/public-folders/{publicFolderId}/forwarding-address";
        public const string GetPublicFolderForwardEmailAddress = "exchange/public-folders/{publicFolderId}/forwarding-address";
        public const string GetPublicFolderPermissions = "exchange/public-folders/{publicFolderId}/permissions";
        public const string UpdatePublicFolderPermissions = "exchange/public-folders/{publicFolderId}/permissions";
        public const string EnableDisablePublicFolder = "exchange/public-folders/{publicFolderId}/enable-disable";
        public const string GetPublicFolderTypes = "exchange/public-folder-types";
    }
}
