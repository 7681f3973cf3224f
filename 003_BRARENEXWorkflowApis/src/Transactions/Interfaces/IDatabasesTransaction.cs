/*
 * Declares the database operations of the workflow layer: databases, database users and database
 * tasks, which can be listed, added, read, changed, deleted, checked for free names and quota, or
 * imported from what a server already holds. Several members take database details the caller has
 * already fetched. UpdateDatabase and ShrinkDatabase receive a DatabaseDto beside the request, and
 * GetDatabaseDetails returns that type. Most operations that only report an outcome return a
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Provisioning.Dtos.Databases;


namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDatabasesTransaction
    {
        /// <summary>
        /// A connection to the database, null when there is no such database.
        /// </summary>
        DatabaseConnection FetchDatabaseConnection(int databaseId);

        ConnectivityDto CheckConnectivity(DatabaseBaseDto databaseManager);
        DatabasesDto ListAllDatabases(DatabaseSearchDto searchDto);
        StatusDto CheckDatabaseQuota(int ownerId, int apiUserId);
        DatabaseDto AddDatabase(DatabaseDto input);
        DatabaseDto GetDatabaseDetails(int databaseId);
        /// <summary>
        /// Takes both the requested changes and the current DatabaseDto, so the caller loads the
        /// details before calling.
        /// </summary>
        DatabaseDto UpdateDatabase(UpdateDatabaseDto input, DatabaseDto databaseDetails);
        StatusDto DeleteDatabase(int apiUserId, DatabaseDto input);
        StatusDto AssignUsersToDatabase(AssignUserstoDatabaseDto input);
        StatusDto ShrinkDatabase(DatabaseTaskDto input, DatabaseDto databaseDto);
        StatusDto BackupDatabase(int apiUserId);
        StatusDto RestoreDatabase(int apiUserId);
        DatabasesDto GetAssignedDatabaseUsers(DatabaseSearchDto searchDto);
        DatabasesDto ListSystemDatabases(ImportDatabaseSearchDto searchDto);
        ImportDatabaseDto ImportDatabase(ImportDatabaseDto input);
        /// <summary>
        /// serverIp and serverId are passed by ref, so besides the returned credentials the call
        /// can hand values back through them; callers must pass assignable variables.
        /// </summary>
        DatabaseBasePDto GetDatabaseCredentials(int serverRoleId, string completeInstanceName, string databaseType, ref string serverIp, ref int serverId);
        /// <summary>
        /// Takes a server id with credentials of the DatabaseBasePDto type that
        /// GetDatabaseCredentials returns.
        /// </summary>
        DatabaseRootPath GetSqlRootPath(int serverId, DatabaseBasePDto databaseBase);

        StatusDto IsDatabaseNameAvailable(string databaseName, int serverRoleId, string instanceName);
        //*****databse users******
        DatabaseUsersDto ListAllDatabaseUsers(DatabaseUserSearchDto searchDto);
        DatabaseUserDto AddDatabaseUser(DatabaseUserDto input);
        DatabaseUserDto GetDatabaseUserDetails(int databaseUserId);
        StatusDto UpdateDatabaseUser(DatabaseUserDto input);
        StatusDto DeleteDatabaseUser(int apiUserId, DatabaseUserDto input);
        StatusDto AssignDatabasestoUser(AssignDatabasestoUserDto input);
        DatabaseUsersDto GetAssignedDatabases(DatabaseUserSearchDto searchDto);
        DatabaseUsersDto ListSystemDatabaseUsers(ImportDatabaseSearchDto searchDto);

        StatusDto IsDatabaseUserNameAvailable(string databaseUserName, int serverRoleId, string instanceName);
        DatabaseTaskDto AddDatabaseTask(DatabaseTaskDto model);
        DatabaseTasksDto ListAllDatabaseTasks(DatabaseTaskSearchDto searchDto);
        /// <summary>
        /// Like the other Rbx members, takes the server id and connection details as plain values
        /// rather than a DTO; maxMdfSize and maxLdfSize are doubles.
        /// </summary>
        StatusDto AddDatabaseRbx(int serverId, int databaseId, string databaseServerName, string provider, string databaseName, string databasePath, string adminName,  string adminPassword, double maxMdfSize, double maxLdfSize);
        StatusDto RestoreDatabaseRbx(int serverId, string sourcePath, DatabaseDto dbDetails);
        StatusDto BackupMasterDatabaseRbx(int serverId, string databaseName, string backupFileName, string targetPath, string serverName, string adminName, string adminPassword);
       
    }
    
}
