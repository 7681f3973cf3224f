using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Provisioning.Endpoints.DatabasesService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Every member is a no-op: methods return null and ConnectTo and Dispose do nothing, so
    /// callers get no status, no data and no error from this endpoint.
    /// </summary>
    public class WinDatabasesEndpoint : IDatabasesEndpoint
    {
        /// <summary>
        /// Never assigned or read in this class, so it stays null; code that starts using it must
        /// create it first, for example in ConnectTo.
        /// </summary>
        private DatabasesServiceClient _client;



        #region Overrides
        /// <summary>
        /// Keeps no connection state, so calling it any number of times, or not at all, changes
        /// nothing for later calls.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }


        #endregion

        #region Members



        public ConnectivityPDto CheckConnectivity(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        /// <summary>
        /// A null StatusPDto here is not a failure report; callers that read fields from the result
        /// without a null check will throw NullReferenceException.
        /// </summary>
        public StatusPDto CreateDatabase(CreateDatabasePDto createDatabase)
        {
            return null;
        }
        public StatusPDto DeleteDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto CreateLogin(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto DeleteLogin(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto AddLoginToDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto RemoveLoginFromDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public DatabaseLoginsPDto GetDatabaseLogins(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public DatabasesPDto GetDatabases(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto ChangeUserPassword(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public UsersPDto GetUserList(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        /// <summary>
        /// Returns null rather than a status, so a caller cannot tell from this whether the
        /// database exists.
        /// </summary>
        public StatusPDto DatabaseExists(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto LoginExists(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto BackupDatabase(BackupDatabasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto RestoreDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public DatabaseSizePDto GetDatabaseSize(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public DatabaseRootPath GetRootPath(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto ShrinkDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto MoveDatabase(MoveDatabase databaseManager)
        {
            return null;
        }
        public StatusPDto UpdateDatabaseSize(CreateDatabasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto AssignUsersToDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }
        public StatusPDto AssignDatabasestoUser(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        /// <summary>
        /// Releases nothing because nothing is ever opened, so calling it more than once is
        /// harmless.
        /// </summary>
        public void Dispose()
        {
        }




        public DatabaseServerSettingsPDto GetDatabaseServerInfo()
        {
            return null;
        }

        public StatusPDto SaveDatabaseServerSettings(DatabaseServerSettingsPDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty error set, so a caller that reads the result as a list of
        /// errors must check for null first.
        /// </summary>
        public RbxErrorsPDto RbxBackupDatabaseServer(RbxDatabasesPDto input)
        {
            return null;
        }
        #endregion

    }
}
