namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the results the SharePoint transactions return; the names are the codes their results carry.
    /// </summary>
    public static class SharePointMessages
    {
        public const string NotASharePointOrganization = "There is no such SharePoint organization.";

        public const string NotASharePointRole = "The organization's server role is not a SharePoint role.";

        public const string SiteNotFound = "There is no such SharePoint site.";

        public const string SiteExists = "A SharePoint site exists already at {0}.";

        public const string SiteQuotaExceeded = "The owner's plans allow no SharePoint site beyond the {0} held already.";

        public const string SiteDeleted = "The SharePoint site was deleted.";

        public const string GroupNotFound = "There is no such SharePoint group.";

        public const string UserNotFound = "There is no such SharePoint user.";

        public const string UserExists = "{0} is a user of the site already.";

        public const string UserDeleted = "The SharePoint user was deleted.";
    }
}
