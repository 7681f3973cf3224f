namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's users of an Office 365 SharePoint site
    /// (Office365SharePointUserController, prefix "office365"). A {placeholder} is filled by the
    /// client's parameter of that name.
    /// </summary>
    public static class Office365SharePointUsersController
    {
        public const string GetAllUsers = "office365/sharepoint-sites/{siteId}/sharepoint-users";
        public const string AddUser = "office365/sharepoint-sites/{siteId}/sharepoint-users";
        public const string GetUserDetails = "office365/sharepoint-sites/{siteId}/sharepoint-users/{sharePointUserId}";
        public const string DeleteUser = "office365/sharepoint-sites/{siteId}/sharepoint-users/{userId}";

        /// <summary>The tenant's users (O365OrganizationsController), those a site's users are picked among.</summary>
        public const string GetTenantUsers = "office365/{organizationId}/users";
    }
}
