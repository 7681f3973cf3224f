namespace BRARENEX.Workflow.Apis.Providers.WinRmProvider
{
    public static class WinRmEnums
    {
        /// <summary>
        /// The scripts a manager runs on a server.
        /// </summary>
        public enum PowershellScript
        {
            AddSqlDatabase,
            BackupSqlDatabase,
            RestoreSqlDatabase
        }
    }
}
