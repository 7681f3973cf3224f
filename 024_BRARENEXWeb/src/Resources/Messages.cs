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

        /// <summary>
        /// Asked of a form whose required fields are empty (resource set "list-vm").
        /// </summary>
        public static string FillRequiredFields => Localizer.T("list-vm", "FillRequiredFields");

        /// <summary>
        /// The virtual machine pages' outcomes (resource set "list-vm").
        /// </summary>
        public static class Vm
        {
            public static string AddedSuccess => Localizer.T("list-vm", "AddedSuccess");
            public static string NotAdded => Localizer.T("list-vm", "NotAdded");
            public static string ModifySuccess => Localizer.T("list-vm", "ModifySuccess");
            public static string NotModified => Localizer.T("list-vm", "NotModified");
            public static string IpPublicAssignSuccessServer => Localizer.T("list-vm", "IpPublicAssignSuccessServer");
            public static string NoVmIpAddressSelected => Localizer.T("list-vm", "NoVmIpAddressSelected");
            public static string NameAlreadyExist => Localizer.T("list-vm", "NameAlreadyExist");
            public static string NameAvailable => Localizer.T("list-vm", "NameAvailable");
            public static string VmTransferedSuccessfully => Localizer.T("list-vm", "VmTransferedSuccessfully");
            public static string Imported => Localizer.T("list-vm", "Imported");
            public static string NotImported => Localizer.T("list-vm", "NotImported");
        }

        /// <summary>
        /// A virtual machine's snapshots' outcomes (resource set "list-vm").
        /// </summary>
        public static class SnapShot
        {
            public static string TookSuccessfully => Localizer.T("list-vm", "SnapShotTookSuccessfully");
            public static string AppledSuccessfully => Localizer.T("list-vm", "SnapShotAppledSuccessfully");
            public static string AppledFailed => Localizer.T("list-vm", "SnapShotAppledFailed");
            public static string DeletedSuccessfully => Localizer.T("list-vm", "SnapShotDeletedSuccessfully");
            public static string DeletedFailed => Localizer.T("list-vm", "SnapShotDeletedFailed");
        }
    }
}
