namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The database engine of the SQL role's instances.
    /// </summary>
    public static class ConstDatabases
    {
        public const string DatabaseEngine = "mssql";
    }
}
