using BRARENEX.Web.Common;

namespace BRARENEX.Web.Resources
{
    /// <summary>
    /// The captions and texts of the alert messages the controllers set, in the signed-in user's language.
    /// </summary>
    public static class Messages
    {
        public static string Error => Localizer.T("active-directory", "AlertError");
        public static string Success => Localizer.T("active-directory", "AlertSuccess");
        public static string DeleteSuccessMessage => Localizer.T("active-directory", "DeleteSuccess");

        // the SharePoint users' pages (resource set "sharepoint-users")
        public static string SharePointUserCreatedMsg => Localizer.T("sharepoint-users", "UserCreated");
        public static string SharePointUserUpdatedMsg => Localizer.T("sharepoint-users", "UserUpdated");
        public static string SharePointUserAlreadyExistsMsg => Localizer.T("sharepoint-users", "UserAlreadyExists");
        public static string SharePointUserProvidePasswordMsg => Localizer.T("sharepoint-users", "ProvidePassword");
        public static string SharePointUserAddingFailedMsg => Localizer.T("sharepoint-users", "UserAddingFailed");
        public static string SharePointUserDeletedMsg => Localizer.T("sharepoint-users", "UserDeleted");
        public static string SharePointUserDeletingFailedMsg => Localizer.T("sharepoint-users", "UserDeletingFailed");
        public static string SharePointUserPasswordChangedMsg => Localizer.T("sharepoint-users", "PasswordChanged");
        public static string PasswordCannotUseCurrentAndLastFivePasswordMsg => Localizer.T("sharepoint-users", "PasswordUsedBefore");
        public static string PasswordDoesNotComplyWithOrganizationPolicyMsg => Localizer.T("sharepoint-users", "PasswordOrganizationPolicy");
        public static string PasswordDoesNotComplyWithAcitveDirectoryMsg => Localizer.T("sharepoint-users", "PasswordActiveDirectoryPolicy");
        public static string PasswordCannotUpdateMsg => Localizer.T("sharepoint-users", "PasswordNotChanged");
        public static string SharePointRolesSavedMsg => Localizer.T("sharepoint-users", "RolesSaved");
        public static string SharePointRolesErrorMsg => Localizer.T("sharepoint-users", "RolesNotSaved");
        public static string UpdateProfileErrMsg => Localizer.T("sharepoint-users", "ProfileNotUpdated");
        public static string SharePointFeatureNotEquippedMsg => Localizer.T("sharepoint-users", "FeatureNotEquipped");
    }
}
