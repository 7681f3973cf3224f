namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Office 365 SharePoint groups (Office365SharePointGroupController,
    /// prefix "office365"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class Office365SharePointGroupsController
    {
        public const string GetAllGroups = "office365/sharepoint-sites/{siteId}/groups";
        public const string AddGroup = "office365/sharepoint-sites/{siteId}/groups";
        public const string DeleteGroup = "office365/sharepoint-sites/{siteId}/groups/{groupName}";
        public const string GetSharePointGroupMembers = "office365/sharepoint-sites/{siteId}/groups/{groupName}/group-members";
        public const string AddSharePointGroupMembers = "office365/sharepoint-sites/{siteId}/groups/{groupName}/group-members";
        public const string DeleteSharePointGroupMembers = "office365/sharepoint-sites/{siteId}/groups/{groupName}/group-members";
        public const string GetSharePointGroupRoles = "office365/sharepoint-sites/{siteId}/groups/{groupName}/roles";
        public const string AddSharePointGroupRoles = "office365/sharepoint-sites/{siteId}/groups/{groupName}/roles";
        public const string DeleteSharePointGroupRoles = "office365/sharepoint-sites/{siteId}/groups/{groupName}/roles";
    }
}
