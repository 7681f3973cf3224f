namespace BRARENEX.Common.Provisioning.Constants.Server
{
    public static class ServerEnumerations
    {
        /// <summary>
        /// The steps of the work on a server, whose number a failed step reports.
        /// </summary>
        public enum ServerProcessingSteps
        {
            ListSystemDatabaseFailed = 1,
            ListSystemDatabaseUserFailed = 2,
            GetSqlServerRootDirectory = 3,
            ImportDatabaseFailed = 4
        }
    }
}
