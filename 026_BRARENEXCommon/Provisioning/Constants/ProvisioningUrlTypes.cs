namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The operations a provisioning server runs on a database instance.
    /// </summary>
    public enum ProvisioningUrlTypes
    {
        ListSystemDatabases,
        ListSystemDatabaseUsers,
        GetSqlServerRootDirectory,
        ImportDatabase
    }
}
