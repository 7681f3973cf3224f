using BRARENEX.Web.Common;

namespace BRARENEX.Web.Resources
{
    /// <summary>
    /// The texts of the notifications the public folder pages show (resource set "exchange-publicfolder"),
    /// in the signed-in user's language.
    /// </summary>
    public static class ExchangePublicFolderControllerResources
    {
        public static string Notify_AddPublicFolder => Localizer.T("exchange-publicfolder", "Notify_AddPublicFolder");
        public static string Notify_DeletePublicFolder => Localizer.T("exchange-publicfolder", "Notify_DeletePublicFolder");
        public static string Notify_EnabledPublicFolder => Localizer.T("exchange-publicfolder", "Notify_EnabledPublicFolder");
        public static string Notify_DisabledPublicFolder => Localizer.T("exchange-publicfolder", "Notify_DisabledPublicFolder");
        public static string Notify_AcceptedSender => Localizer.T("exchange-publicfolder", "Notify_AcceptedSender");
        public static string Notify_AcceptedSenderValidation => Localizer.T("exchange-publicfolder", "Notify_AcceptedSenderValidation");
        public static string Notify_RejectedSender => Localizer.T("exchange-publicfolder", "Notify_RejectedSender");
        public static string Notify_RejectedSenderValidation => Localizer.T("exchange-publicfolder", "Notify_RejectedSenderValidation");
        public static string Notify_SavePublicFolderGeneral => Localizer.T("exchange-publicfolder", "Notify_SavePublicFolderGeneral");
        public static string Notify_SaveAdnvancedPublicFolder => Localizer.T("exchange-publicfolder", "Notify_SaveAdnvancedPublicFolder");
        public static string Notify_SelectForwarding => Localizer.T("exchange-publicfolder", "Notify_SelectForwarding");
        public static string Notify_SenderSelection => Localizer.T("exchange-publicfolder", "Notify_SenderSelection");
        public static string Notify_NeedInternalMessage => Localizer.T("exchange-publicfolder", "Notify_NeedInternalMessage");
        public static string Notify_NeedExternalMessage => Localizer.T("exchange-publicfolder", "Notify_NeedExternalMessage");
        public static string Notify_PublicFolderForwarding => Localizer.T("exchange-publicfolder", "Notify_PublicFolderForwarding");
        public static string Err_EmptyPublicFolderEmailAddress => Localizer.T("exchange-publicfolder", "Err_EmptyPublicFolderEmailAddress");
        public static string Err_EmailAddressExists => Localizer.T("exchange-publicfolder", "Err_EmailAddressExists");
        public static string Err_EmailAddressNoExists => Localizer.T("exchange-publicfolder", "Err_EmailAddressNoExists");
    }

    /// <summary>
    /// The texts of the notifications the Exchange pages share (resource set "exchange").
    /// </summary>
    public static class ExchangeControllerResources
    {
        public static string Notify_UpdatePermission => Localizer.T("exchange", "Notify_UpdatePermission");
    }
}
