namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's directory groups (ActiveDirectoryObjectController,
    /// prefix "active-directory"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class ActiveDirectoryGroupsController
    {
        public const string GetAllActictiveDirectoryGroups = "active-directory/groups";
        public const string AddActiveDirectoryGroup = "active-directory/groups";
        public const string DeleteActiveDirectoryGroupById = "active-directory/objects/{userId}";
        public const string GetActiveDirectoryGroupDetails = "active-directory/groups/{groupId}";
        public const string GetUserGeneralProfile = "active-directory/users/{userId}/general-profile";
        public const string UpdateGeneralProfile = "active-directory/users/{userId}/general-profile";
        public const string EnableDisableGroup = "active-directory/users/{userId}/status";
        public const string UpdateGroupMembers = "active-directory/groups/{groupId}/members";
        public const string UpdateGroupAdmin = "active-directory/groups/{groupId}/admin";
        public const string GetOrganizationADUsers = "organizations/{organizationId}/groups";
    }
}
