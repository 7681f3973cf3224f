namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Exchange configuration (ExgConfsController, prefix "exchange"),
    /// and the Office 365 organization's public folder mailboxes (O365OrganizationsController,
    /// prefix "office365"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class ExgConfController
    {
        public const string GetAllMailboxDatabases = "exchange/{serverRoleId}/mailbox-databases";
        public const string GetAllUserMailboxDatabases = "exchange/{serverRoleId}/mailbox-databases/{userId}";
        public const string AddMailboxDatabase = "exchange/{serverRoleId}/mailbox-databases";
        public const string UpdateMailboxDatabase = "exchange/{serverRoleId}/mailbox-databases";
        public const string DeleteMailboxDatabase = "exchange/{serverRoleId}/mailbox-databases/{mailboxDatabaseName}";
        public const string AssignMailboxDatabases = "exchange/mailbox-databases/{userId}/assign";

        public const string GetAllPfMailboxes = "exchange/{serverRoleId}/public-folder-mailboxes/{userId}";
        public const string AddPfMailbox = "exchange/{serverRoleId}/public-folder-mailboxes";
        public const string UpdatePfMailbox = "exchange/{serverRoleId}/public-folder-mailboxes";
        public const string DeletePfMailbox = "exchange/{serverRoleId}/public-folder-mailboxes/{pfMailboxName}";
        public const string AssignPfMailboxes = "exchange/{serverRoleId}/public-folder-mailboxes/assign";
        public const string GetAllOffice365OrgPfMailboxes = "office365/organizations/{organizationId}/public-folder-mailboxes";

        public const string GetAllActiveSyncPolicies = "exchange/{serverRoleId}/activesync-policies";
        public const string GetActiveSyncPolicy = "exchange/{serverRoleId}/activesync-policies/{policyName}";
        public const string AddActiveSyncPolicy = "exchange/{serverRoleId}/activesync-policies";
        public const string UpdateActiveSyncPolicy = "exchange/{serverRoleId}/activesync-policies";
        public const string SetDefaultActiveSyncPolicy = "exchange/{serverRoleId}/activesync-policies/set-default";
        public const string DeleteActiveSyncPolicy = "exchange/{serverRoleId}/activesync-policies/{policyName}";

        public const string GetOutlookAnywhereServers = "exchange/{serverRoleId}/outlook-anywhere/{casServer}";
        public const string UpdateOutlookAnywhere = "exchange/{serverRoleId}/outlook-anywhere";

        public const string GetAllExchangeOrganizations = "exchange/organizations-settings";
        public const string GetOrganizationSyncDetails = "exchange/organizations-settings/{organizationId}";
        public const string SaveSyncMailboxDatabase = "exchange/organizations-settings/{organizationId}";
        public const string UpdateResourceSyncStatus = "exchange/organizations-settings/{organizationId}/resource-sync";
        public const string UpdateADSyncStatus = "exchange/organizations-settings/{organizationId}/ad-sync";
    }
}
