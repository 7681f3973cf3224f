namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The database engine of the SQL role's instances, and the default size of an imported
    /// database: the second '/'-separated part of SqlDatabaseSize (megabytes) times SqlSizeToByte.
    /// </summary>
    public static class ConstDatabases
    {
        public const string DatabaseEngine = "mssql";

        public const string SqlDatabaseSize = "MB/100";

        public const double SqlSizeToByte = 1048576;
    }
}
