namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's databases and database users (DatabasesController, prefix
    /// "databases"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class DatabaseController
    {
        public const string ListAllDatabases = "databases";
        public const string GetUsersAssignedDatabase = "databases/users/{databaseUserId}/assigned-databases";
        public const string AddDatabase = "databases";
        public const string UpdateDatabase = "databases/{databaseId}";
        public const string DeleteDatabase = "databases/{databaseId}";
        public const string GetDatabaseDetail = "databases/{databaseId}";
        public const string AssignUserstoDatabase = "databases/{databaseId}/assign";
        public const string TestDatabaseConnectivity = "databases/{databaseId}/connectivity";
        public const string ListSystemDatabases = "databases/system";
        public const string ImportDatabase = "databases/import";
        public const string ListAllDatabaseUsers = "databases/users";
        public const string GetDatabasesAssignedUser = "databases/{databaseId}/users/assigned-users";
        public const string DeleteDatabaseUser = "databases/users/{databaseUserId}";
        public const string GetDatabaseUserDetails = "databases/users/{databaseUserId}";
        public const string AddDatabaseUser = "databases/users";
        public const string ChangePassword = "databases/users/{databaseUserId}/change-password";
        public const string AssignDatabasestoUser = "databases/users/{databaseUserId}/assign";
        public const string ListAllSystemDatabaseUsers = "databases/users/system";
        public const string BackupDatabase = "databases/{databaseId}/backup";
        public const string ShrinkDatabase = "databases/{databaseId}/shrink";
        public const string ListAllDatabaseTasks = "databases/{databaseId}/action-history";
        public const string RestoreDatabase = "databases/{databaseId}/restore";
    }
}
