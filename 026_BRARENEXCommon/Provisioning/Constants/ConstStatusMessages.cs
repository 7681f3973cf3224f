namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// Texts of the statuses the database workflows answer with.
    /// </summary>
    public static class ConstStatusMessages
    {
        public const string DatabaseAdditionMessage = "The database was created.";

        public const string DeleteDatabaseWindowsMessage = "The database was deleted.";

        public const string DeleteDatabaseUserWindowsMessage = "The database user was deleted.";

        public const string AssignDatabaseToUsersWindowsMessage = "The database users were assigned.";

        public const string DatabaseShrinkMessage = "The database was shrunk.";

        public const string DatabaseBackupMessage = "The database was backed up.";

        public const string DatabaseRestoreMessage = "The database was restored.";
    }
}
