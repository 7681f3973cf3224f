namespace BRARENEX.Web.Common.Constants
{
    public static partial class Actions
    {
        /// <summary>
        /// Users of SharePoint sites. The back end takes the site's and the user's ids in the path
        /// ("sharepoint/sites/{siteId}/users/{userId}" with "/roles", "/change-password",
        /// "/general-profile"; ".../users/existing"), so these actions, which send the ids in the
        /// query or the body, are not served.
        /// </summary>
        public static class SPUsers
        {
            public const string GET_USER_DETAIL = "/detail";
            public const string GET_ALL_SPUSERS = "/list";
            public const string ADD_USER = "/add";
            public const string DELETE_SP_USER = "/delete";
            public const string SP_USER_CHANGE_PASSWORD = "/change-password";
            public const string SAVE_SP_USER_ROLES = "/roles/save";
            public const string UPDATE_GENERAL_PROFILE = "/general-profile/update";
            public const string GET_ALL_SP_ROLES = "/roles";
            public const string GET_SP_USER_ROLES = "/user-roles";
            public const string GET_USER_GENERAL_PROFILE = "/general-profile";
            public const string GET_SP_EXISTING_USERS = "/existing";
        }
    }
}
