/*
 * Declares the contract for a database server endpoint: ConnectTo receives a ServiceDetailDto,
 * then members create, delete, back up, restore, size and move databases and manage logins and
 * users. Most members take a shared DatabaseBasePDto and return a StatusPDto. It extends
 * IDisposable, so the creator owns disposal.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using System;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface IDatabasesEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);

        /// <summary>
        /// Connectivity is reported through its own ConnectivityPDto rather than a StatusPDto.
        /// </summary>
        ConnectivityPDto CheckConnectivity(DatabaseBasePDto databaseManager);
        StatusPDto CreateDatabase(CreateDatabasePDto createDatabase);
        StatusPDto DeleteDatabase(DatabaseBasePDto databaseManager);
        StatusPDto CreateLogin(DatabaseBasePDto databaseManager);
        StatusPDto DeleteLogin(DatabaseBasePDto databaseManager);
        StatusPDto AddLoginToDatabase(DatabaseBasePDto databaseManager);
        StatusPDto RemoveLoginFromDatabase(DatabaseBasePDto databaseManager);
        DatabaseLoginsPDto GetDatabaseLogins(DatabaseBasePDto databaseManager);
        DatabasesPDto GetDatabases(DatabaseBasePDto databaseManager);
        StatusPDto ChangeUserPassword(DatabaseBasePDto databaseManager);
        UsersPDto GetUserList(DatabaseBasePDto databaseManager);
        /// <summary>
        /// The existence checks return a StatusPDto, so the answer comes back in that DTO rather
        /// than as a bool.
        /// </summary>
        StatusPDto DatabaseExists(DatabaseBasePDto databaseManager);
        StatusPDto LoginExists(DatabaseBasePDto databaseManager);
        StatusPDto BackupDatabase(BackupDatabasePDto databaseManager);
        StatusPDto RestoreDatabase(DatabaseBasePDto databaseManager);
        DatabaseSizePDto GetDatabaseSize(DatabaseBasePDto databaseManager);
        /// <summary>
        /// DatabaseRootPath and MoveDatabase are DTO types named without the PDto suffix used
        /// elsewhere in this interface.
        /// </summary>
        DatabaseRootPath GetRootPath(DatabaseBasePDto databaseManager);
        StatusPDto ShrinkDatabase(DatabaseBasePDto databaseManager);
        StatusPDto MoveDatabase(MoveDatabase databaseManager);

        StatusPDto UpdateDatabaseSize(CreateDatabasePDto databaseManager);
        StatusPDto AssignUsersToDatabase(DatabaseBasePDto databaseManager);
        StatusPDto AssignDatabasestoUser(DatabaseBasePDto databaseManager);

        /// <summary>
        /// Takes no argument, and returns the same DTO type that SaveDatabaseServerSettings
        /// accepts, so the settings can be read, edited and saved back.
        /// </summary>
        DatabaseServerSettingsPDto GetDatabaseServerInfo();

        StatusPDto SaveDatabaseServerSettings(DatabaseServerSettingsPDto inputPDto);
        /// <summary>
        /// Rbx backup returns an RbxErrorsPDto instead of a StatusPDto.
        /// </summary>
        RbxErrorsPDto RbxBackupDatabaseServer(RbxDatabasesPDto input);
    }
}
