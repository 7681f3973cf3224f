namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The names of the files a server's backup is copied into.
    /// </summary>
    public static class RobocopyHelper
    {
        /// <summary>
        /// The MySQL dump of a backup of the type: its description (xml) or its SQL file.
        /// </summary>
        public static string GetRbxSqlDumpName(string backupType, bool description)
        {
            return "RbxSqlDump_" + (backupType ?? string.Empty).ToLowerInvariant() + (description ? ".xml" : ".sql");
        }
    }
}
