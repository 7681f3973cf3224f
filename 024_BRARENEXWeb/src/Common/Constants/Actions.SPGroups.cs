namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Action paths of the back end's modules, each added to its module's base path in
    /// <see cref="Modules"/>.
    /// </summary>
    public static partial class Actions
    {
        /// <summary>
        /// SharePoint groups. The back end serves a site's groups under
        /// "sharepoint/sites/{siteId}/groups" with the site and the group's name in the path (GET
        /// lists, POST adds; ".../{groupName}" DELETE removes; ".../{groupName}/roles" GET and PUT;
        /// ".../{groupName}/group-members" GET, PUT adds, DELETE removes) and has no detail or
        /// update route for one group, so these actions, which send their keys in the query or in
        /// a posted body, are not served.
        /// </summary>
        public static class SPGroups
        {
            public const string GET_GROUP_DETAIL = "/detail";
            public const string GET_GROUP_DETAIL_BY_GROUPNAME = "/detail-by-name";
            public const string GET_ALL_SPGROUPS = "/list";
            public const string ADD_GROUP = "/add";
            public const string UPDATE_GROUP = "/update";
            public const string DELETE_SP_GROUP = "/delete";
            public const string GET_ALL_SHAREPOINT_GROUP_MEMBERS = "/members";
            public const string ADD_SHAREPOINT_GROUP_MEMBERS = "/members/add";
            public const string DELETE_SHAREPOINT_GROUP_MEMBERS = "/members/delete";
            public const string GET_ALL_SHAREPOINT_GROUP_ROLES = "/roles";
            public const string UPDATE_SHAREPOINT_GROUP_ROLES = "/roles/update";
        }
    }
}
