// Stand-in for the database server provisioning agent (the MS SQL / MySQL agent behind
// IDatabasesService that WinDatabasesEndpoint calls over WCF). It keeps the databases, logins,
// assignments and backups of each instance it is told about in memory and answers from them;
// nothing reaches a real database server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Provisioning.Endpoints.DatabasesService;

namespace BRARENEX.Stubs.DatabaseAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DatabaseAgentStandIn : IDatabasesService
    {
        #region Class Variables

        /// <summary>
        /// A database: its files' sizes and the logins that may use it.
        /// </summary>
        public class Database
        {
            public int DataFileSize { get; set; }
            public int LogFileSize { get; set; }
            public HashSet<string> Logins { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public int Shrinks { get; set; }
        }

        /// <summary>
        /// An instance (by its server name): its databases, its logins with their passwords,
        /// its backups and its administrator.
        /// </summary>
        public class Instance
        {
            public Dictionary<string, Database> Databases { get; } = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, string> Logins { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, Database> Backups { get; } = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
            public string AdminName { get; set; }
            public string AdminPassword { get; set; }
        }

        private readonly Dictionary<string, Instance> _instances = new Dictionary<string, Instance>(StringComparer.OrdinalIgnoreCase);

        #endregion

        /// <summary>
        /// The instance the request names (made on first use); instance names are the servers'
        /// own, so an SQL Server and a MySQL instance do not share one.
        /// </summary>
        public Instance InstanceOf(DatabaseBasePDto request)
        {
            lock (_instances)
            {
                var key = request.ServerName ?? "";
                Instance instance;
                if (!_instances.TryGetValue(key, out instance))
                    _instances[key] = instance = new Instance();
                return instance;
            }
        }

        #region Databases

        public ConnectivityPDto CheckConnectivity(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                // Without a database, the instance's administrator connects: the first one the
                // agent is told of is the instance's.
                if (string.IsNullOrEmpty(databaseManager.DatabaseName))
                {
                    if (instance.AdminName == null)
                    {
                        instance.AdminName = databaseManager.AdminName;
                        instance.AdminPassword = databaseManager.AdminPassword;
                    }
                    bool admin = instance.AdminName == databaseManager.AdminName && instance.AdminPassword == databaseManager.AdminPassword;
                    return new ConnectivityPDto { IsConnected = admin, Message = admin ? "Connected" : "Login failed for " + databaseManager.AdminName };
                }
                string password;
                Database database;
                bool connected = instance.Logins.TryGetValue(databaseManager.AdminName ?? "", out password) && password == databaseManager.AdminPassword
                                 && instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database) && database.Logins.Contains(databaseManager.AdminName);
                return new ConnectivityPDto { IsConnected = connected, Message = connected ? "Connected" : "Login failed for " + databaseManager.AdminName };
            }
        }

        public StatusPDto CreateDatabase(CreateDatabasePDto createDatabase1)
        {
            var instance = InstanceOf(createDatabase1);
            lock (_instances)
            {
                if (string.IsNullOrEmpty(createDatabase1.DatabaseName))
                    return Status(false, "The database name is empty");
                if (instance.Databases.ContainsKey(createDatabase1.DatabaseName))
                    return Status(false, "Database " + createDatabase1.DatabaseName + " already exists");
                instance.Databases[createDatabase1.DatabaseName] = new Database { DataFileSize = createDatabase1.DataFileSize, LogFileSize = createDatabase1.LogFileSize };
                return Status(true, "Database created");
            }
        }

        public StatusPDto DeleteDatabase(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
                return instance.Databases.Remove(databaseManager.DatabaseName ?? "") ? Status(true, "Database deleted") : Status(false, "No database " + databaseManager.DatabaseName);
        }

        public DatabasesPDto GetDatabases(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
                return new DatabasesPDto { Databases = instance.Databases.Keys.OrderBy(n => n).ToList() };
        }

        public StatusPDto DatabaseExists(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
                return instance.Databases.ContainsKey(databaseManager.DatabaseName ?? "") ? Status(true, "Database exists") : Status(false, "No database " + databaseManager.DatabaseName);
        }

        public StatusPDto BackupDatabase(BackupDatabasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                if (!instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database))
                    return Status(false, "No database " + databaseManager.DatabaseName);
                instance.Backups[databaseManager.BackupFilePath ?? ""] = Copy(database);
                return Status(true, "Backed up to " + databaseManager.BackupFilePath);
            }
        }

        public StatusPDto RestoreDatabase(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database backup;
                if (!instance.Backups.TryGetValue(databaseManager.BackupFilePath ?? "", out backup))
                    return Status(false, "No backup " + databaseManager.BackupFilePath);
                instance.Databases[databaseManager.DatabaseName] = Copy(backup);
                return Status(true, "Restored from " + databaseManager.BackupFilePath);
            }
        }

        public DatabaseSizePDto GetDatabaseSize(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                return instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database)
                    ? new DatabaseSizePDto { Size = database.DataFileSize + database.LogFileSize }
                    : new DatabaseSizePDto();
            }
        }

        public DatabaseRootPath GetRootPath(DatabaseBasePDto databaseManager)
        {
            return new DatabaseRootPath { RootPath = string.IsNullOrEmpty(databaseManager.DatabasePath) ? "/var/lib/" + databaseManager.Provider + "/" + databaseManager.ServerName : databaseManager.DatabasePath };
        }

        public StatusPDto ShrinkDatabase(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                if (!instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database))
                    return Status(false, "No database " + databaseManager.DatabaseName);
                database.Shrinks++;
                return Status(true, "Database shrunk");
            }
        }

        public StatusPDto MoveDatabase(MoveDatabase databaseManager) => Status(false, "Moving databases is not offered by this agent");

        public StatusPDto UpdateDatabaseSize(CreateDatabasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                if (!instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database))
                    return Status(false, "No database " + databaseManager.DatabaseName);
                database.DataFileSize = databaseManager.DataFileSize;
                database.LogFileSize = databaseManager.LogFileSize;
                return Status(true, "Database size changed");
            }
        }

        public RbxErrorsPDto RbxBackupDatabaseServer(RbxDatabasesPDto input) => new RbxErrorsPDto();

        #endregion

        #region Logins

        public StatusPDto CreateLogin(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                if (string.IsNullOrEmpty(databaseManager.DatabaseUserName))
                    return Status(false, "The login name is empty");
                if (instance.Logins.ContainsKey(databaseManager.DatabaseUserName))
                    return Status(false, "Login " + databaseManager.DatabaseUserName + " already exists");
                instance.Logins[databaseManager.DatabaseUserName] = databaseManager.DatabaseUserPassword;
                return Status(true, "Login created");
            }
        }

        public StatusPDto DeleteLogin(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                if (!instance.Logins.Remove(databaseManager.DatabaseUserName ?? ""))
                    return Status(false, "No login " + databaseManager.DatabaseUserName);
                foreach (var database in instance.Databases.Values)
                    database.Logins.Remove(databaseManager.DatabaseUserName);
                return Status(true, "Login deleted");
            }
        }

        public StatusPDto AddLoginToDatabase(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                if (!instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database))
                    return Status(false, "No database " + databaseManager.DatabaseName);
                if (!instance.Logins.ContainsKey(databaseManager.DatabaseUserName ?? ""))
                    return Status(false, "No login " + databaseManager.DatabaseUserName);
                database.Logins.Add(databaseManager.DatabaseUserName);
                return Status(true, "Login added to the database");
            }
        }

        public StatusPDto RemoveLoginFromDatabase(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                if (!instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database))
                    return Status(false, "No database " + databaseManager.DatabaseName);
                database.Logins.Remove(databaseManager.DatabaseUserName ?? "");
                return Status(true, "Login removed from the database");
            }
        }

        public StatusPDto AssignUsersToDatabase(DatabaseBasePDto databaseManager) => AddLoginToDatabase(databaseManager);

        public StatusPDto AssignDatabasestoUser(DatabaseBasePDto databaseManager) => AddLoginToDatabase(databaseManager);

        public DatabaseLoginsPDto GetDatabaseLogins(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                Database database;
                return new DatabaseLoginsPDto
                {
                    Logins = instance.Databases.TryGetValue(databaseManager.DatabaseName ?? "", out database) ? database.Logins.OrderBy(l => l).ToList() : new List<string>()
                };
            }
        }

        public StatusPDto ChangeUserPassword(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
            {
                if (!instance.Logins.ContainsKey(databaseManager.DatabaseUserName ?? ""))
                    return Status(false, "No login " + databaseManager.DatabaseUserName);
                instance.Logins[databaseManager.DatabaseUserName] = databaseManager.DatabaseUserPassword;
                return Status(true, "Password changed");
            }
        }

        public UsersPDto GetUserList(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
                return new UsersPDto { Users = instance.Logins.Keys.OrderBy(l => l).ToList() };
        }

        public StatusPDto LoginExists(DatabaseBasePDto databaseManager)
        {
            var instance = InstanceOf(databaseManager);
            lock (_instances)
                return instance.Logins.ContainsKey(databaseManager.DatabaseUserName ?? "") ? Status(true, "Login exists") : Status(false, "No login " + databaseManager.DatabaseUserName);
        }

        #endregion

        private static Database Copy(Database database)
        {
            var copy = new Database { DataFileSize = database.DataFileSize, LogFileSize = database.LogFileSize, Shrinks = database.Shrinks };
            copy.Logins.UnionWith(database.Logins);
            return copy;
        }

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #region Task-based operations (the same operations as above)

        public Task<ConnectivityPDto> CheckConnectivityAsync(DatabaseBasePDto d) => Task.FromResult(CheckConnectivity(d));
        public Task<StatusPDto> CreateDatabaseAsync(CreateDatabasePDto d) => Task.FromResult(CreateDatabase(d));
        public Task<StatusPDto> DeleteDatabaseAsync(DatabaseBasePDto d) => Task.FromResult(DeleteDatabase(d));
        public Task<StatusPDto> CreateLoginAsync(DatabaseBasePDto d) => Task.FromResult(CreateLogin(d));
        public Task<StatusPDto> DeleteLoginAsync(DatabaseBasePDto d) => Task.FromResult(DeleteLogin(d));
        public Task<StatusPDto> AddLoginToDatabaseAsync(DatabaseBasePDto d) => Task.FromResult(AddLoginToDatabase(d));
        public Task<StatusPDto> RemoveLoginFromDatabaseAsync(DatabaseBasePDto d) => Task.FromResult(RemoveLoginFromDatabase(d));
        public Task<DatabaseLoginsPDto> GetDatabaseLoginsAsync(DatabaseBasePDto d) => Task.FromResult(GetDatabaseLogins(d));
        public Task<DatabasesPDto> GetDatabasesAsync(DatabaseBasePDto d) => Task.FromResult(GetDatabases(d));
        public Task<StatusPDto> ChangeUserPasswordAsync(DatabaseBasePDto d) => Task.FromResult(ChangeUserPassword(d));
        public Task<UsersPDto> GetUserListAsync(DatabaseBasePDto d) => Task.FromResult(GetUserList(d));
        public Task<StatusPDto> DatabaseExistsAsync(DatabaseBasePDto d) => Task.FromResult(DatabaseExists(d));
        public Task<StatusPDto> LoginExistsAsync(DatabaseBasePDto d) => Task.FromResult(LoginExists(d));
        public Task<StatusPDto> BackupDatabaseAsync(BackupDatabasePDto d) => Task.FromResult(BackupDatabase(d));
        public Task<StatusPDto> RestoreDatabaseAsync(DatabaseBasePDto d) => Task.FromResult(RestoreDatabase(d));
        public Task<DatabaseSizePDto> GetDatabaseSizeAsync(DatabaseBasePDto d) => Task.FromResult(GetDatabaseSize(d));
        public Task<DatabaseRootPath> GetRootPathAsync(DatabaseBasePDto d) => Task.FromResult(GetRootPath(d));
        public Task<StatusPDto> ShrinkDatabaseAsync(DatabaseBasePDto d) => Task.FromResult(ShrinkDatabase(d));
        public Task<StatusPDto> MoveDatabaseAsync(MoveDatabase d) => Task.FromResult(MoveDatabase(d));
        public Task<StatusPDto> UpdateDatabaseSizeAsync(CreateDatabasePDto d) => Task.FromResult(UpdateDatabaseSize(d));
        public Task<StatusPDto> AssignUsersToDatabaseAsync(DatabaseBasePDto d) => Task.FromResult(AssignUsersToDatabase(d));
        public Task<StatusPDto> AssignDatabasestoUserAsync(DatabaseBasePDto d) => Task.FromResult(AssignDatabasestoUser(d));
        public Task<RbxErrorsPDto> RbxBackupDatabaseServerAsync(RbxDatabasesPDto d) => Task.FromResult(RbxBackupDatabaseServer(d));

        #endregion
    }
}
