using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Wraps database and database-user workflows. Rows go through the data kernel inside a
    /// UnitOfWorkScope, and work on the database servers goes through the databases endpoint of
    /// the server that holds the role's instance.
    /// </summary>
    public class DatabasesTransaction : TransactionBase, IDatabasesTransaction
    {

        #region Fields

        /// <summary>
        /// The resource of the plans that counts an owner's databases.
        /// </summary>
        private const string DatabasesResourceName = "Databases";

        /// <summary>
        /// The names the database tasks (the action history) are recorded under.
        /// </summary>
        private const string BackupTask = "Backup";
        private const string RestoreTask = "Restore";
        private const string ShrinkTask = "Shrink";
        private const string PendingStatus = "Pending";
        private const string CompletedStatus = "Completed";
        private const string FailedStatus = "Failed";

        /// <summary>
        /// Every provisioning call in this class goes through the Endpoints getter, which makes
        /// the transaction the first time it is read.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        #endregion

        #region Properties

        public IEndpointsTransaction Endpoints
        {
            get
            {
                return _endpoints ?? (_endpoints = new EndpointsTransaction());
            }
            set
            {
                _endpoints = value;
            }
        }

        #endregion

        #region IDatabasesTransaction Implementation

        /// <summary>
        /// Connects to the database named with the administrator (or login) given.
        /// </summary>
        public ConnectivityDto CheckConnectivity(DatabaseBaseDto databaseManager)
        {
            using (var endpoint = Endpoints.GetDatabasesEndpoint(databaseManager.ServerId))
            {
                var result = endpoint.CheckConnectivity(new DatabaseBasePDto
                {
                    Provider = databaseManager.Provider,
                    ServerName = databaseManager.ServerName,
                    IpAddress = databaseManager.IpAddress,
                    Port = databaseManager.Port,
                    DatabaseName = databaseManager.DatabaseName,
                    AdminName = databaseManager.AdminName,
                    AdminPassword = databaseManager.AdminPassword
                });
                return new ConnectivityDto { IsSuccess = true, IsConnected = result.IsConnected, Message = result.Message };
            }
        }

        public DatabasesDto ListAllDatabases(DatabaseSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The databases a user is assigned to, when the search names one.
                var assigned = searchDto.DatabaseUserId == 0 ? null
                    : new HashSet<int>(scope.Repository<DatabaseUserMapping>().Where(m => m.UserId == searchDto.DatabaseUserId).Select(m => m.DatabaseId));
                var databases = scope.Repository<Database>().Where(d => !d.DeleteFlag
                        && (searchDto.OwnerId == 0 || d.OwnerId == searchDto.OwnerId)
                        && (searchDto.WebsiteId == 0 || d.WebsiteId == searchDto.WebsiteId)
                        && (searchDto.ServerRoleId == 0 || d.ServerRoleId == searchDto.ServerRoleId)
                        && (assigned == null || assigned.Contains(d.DatabaseId))
                        && Matches(d.DatabaseName, searchDto.DatabaseName) && Matches(d.Provider, searchDto.Provider)
                        && Matches(d.InstanceName, searchDto.InstanceName) && Matches(d.WebsiteName, searchDto.WebsiteName)
                        && Matches(d.OwnerName, searchDto.OwnerName) && Matches(d.ServerName, searchDto.ServerName))
                    .OrderByDescending(d => d.DatabaseId).ToList();

                var page = Page(databases, searchDto).Select(d => ToDto(scope, d)).ToList();
                return new DatabasesDto { IsSuccess = true, Databases = page, TotalRecords = databases.Count };
            }
        }

        /// <summary>
        /// Creates the database on the role's instance and stores it, unless the owner's plans
        /// leave no room for one more database or the instance refuses it. The entity id exists
        /// only after the insert, which is why it is copied back onto the input afterwards.
        /// </summary>
        public DatabaseDto AddDatabase(DatabaseDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var held = scope.Repository<Database>().Where(d => d.OwnerId == input.OwnerId && !d.DeleteFlag).Count();
                ResourceQtyViolationReportDto violation;
                if (!IsQuotaOk(Uow, input.OwnerId, DatabasesResourceName, "", "", "", (held + 1).ToString(), "0", out violation, input.ApiUserId))
                {
                    input.ViolationResourcesReport = violation;
                    input.IsSuccess = false;
                    input.StatusCode = Messages.QuotaExceeded;
                    input.Message = string.Format(Messages.DatabaseQuotaExceeded, held);
                    return input;
                }

                string serverIp = null;
                int serverId = 0;
                var credentials = GetDatabaseCredentials(input.ServerRoleId, input.InstanceName, input.Provider, ref serverIp, ref serverId);
                var created = AddDatabaseRbx(serverId, 0, credentials.ServerName, input.Provider, input.DatabaseName,
                    string.IsNullOrEmpty(input.DatabasePath) ? credentials.DatabasePath : input.DatabasePath,
                    credentials.AdminName, credentials.AdminPassword, input.DataFileSize, input.LogFileSize);
                if (!created.IsSuccess)
                {
                    input.IsSuccess = false;
                    input.Message = created.Message;
                    return input;
                }

                var entity = input.MapTo<Database>();
                entity.DatabaseServerId = serverId;
                entity.InstanceName = credentials.ServerName;
                entity.DatabasePath = entity.DatabasePath ?? credentials.DatabasePath;
                entity.AddedBy = input.ApiUserId;
                scope.Repository<Database>().Insert(entity);
                scope.Complete();

                input.DatabaseId = entity.DatabaseId;
                input.IsSuccess = true;
                input.Message = Messages.DatabaseAdditionMessage;
            }
            return input;
        }

        public DatabaseDto GetDatabaseDetails(int databaseId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var database = scope.Repository<Database>().FirstOrDefault(d => d.DatabaseId == databaseId && !d.DeleteFlag);
                return database == null ? null : ToDto(scope, database);
            }
        }

        /// <summary>
        /// Maps the update onto the loaded entity so that only the sizes change, then saves. The
        /// returned DTO reflects the saved entity, not the raw input.
        /// </summary>
        public DatabaseDto UpdateDatabase(UpdateDatabaseDto input, DatabaseDto databasedetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var db = scope.Repository<Database>().GetById(input.DatabaseId);

                db.DataFileSize = input.DataFileSize;
                db.LogFileSize = input.LogFileSize;
                db.ModifiedBy = input.ApiUserId;
                scope.Repository<Database>().Update(db);

                var dvm = ToDto(scope, db);

                scope.Complete();
                dvm.IsSuccess = true;
                return dvm;
            }
        }

        /// <summary>
        /// The database is dropped on its instance; its row is kept, marked deleted by apiUserId,
        /// with the assignments of its users removed.
        /// </summary>
        public StatusDto DeleteDatabase(int apiUserId, DatabaseDto input)
        {
            var statusDto = new StatusDto();

            using (var scope = new UnitOfWorkScope())
            {
                var database = scope.Repository<Database>().GetById(input.DatabaseId);
                string serverIp = null;
                int serverId = 0;
                var credentials = GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
                credentials.DatabaseName = database.DatabaseName;
                using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
                {
                    var deleted = endpoint.DeleteDatabase(credentials);
                    if (!deleted.IsSucceed)
                    {
                        statusDto.IsSuccess = false;
                        statusDto.Message = deleted.StatusMessage;
                        return statusDto;
                    }
                }

                database.DeleteFlag = true;
                database.ModifiedBy = apiUserId;
                scope.Repository<Database>().Update(database);
                foreach (var mapping in scope.Repository<DatabaseUserMapping>().Where(m => m.DatabaseId == database.DatabaseId).ToList())
                {
                    scope.Repository<DatabaseUserMapping>().Delete(mapping);
                }

                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = Messages.DeleteDatabaseMessage;
            return statusDto;
        }

        /// <summary>
        /// Makes the users named the database's users: each one not assigned yet is given the
        /// database on the instance, and each assigned one not named any more loses it. Users are
        /// the owner's users of the same role and instance.
        /// </summary>
        public StatusDto AssignUsersToDatabase(AssignUserstoDatabaseDto input)
        {
            var statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var database = scope.Repository<Database>().GetById(input.DatabaseId);
                var names = new HashSet<string>(input.DatabaseUserList ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
                var users = scope.Repository<DatabaseUser>().Where(u => !u.DeleteFlag && u.OwnerId == database.OwnerId
                    && u.ServerRoleId == database.ServerRoleId && u.InstanceName == database.InstanceName).ToList();
                var mappings = scope.Repository<DatabaseUserMapping>().Where(m => m.DatabaseId == database.DatabaseId).ToList();

                string serverIp = null;
                int serverId = 0;
                var credentials = GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
                credentials.DatabaseName = database.DatabaseName;
                using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
                {
                    foreach (var user in users)
                    {
                        var record = mappings.FirstOrDefault(m => m.UserId == user.DatabaseUserId);
                        credentials.DatabaseUserName = user.DatabaseUserName;
                        if (names.Contains(user.DatabaseUserName) && record == null)
                        {
                            var added = endpoint.AddLoginToDatabase(credentials);
                            if (!added.IsSucceed)
                            {
                                statusDto.IsSuccess = false;
                                statusDto.Message = added.StatusMessage;
                                return statusDto;
                            }
                            scope.Repository<DatabaseUserMapping>().Insert(new DatabaseUserMapping
                            {
                                DatabaseId = database.DatabaseId,
                                UserId = user.DatabaseUserId,
                                ServerRoleId = database.ServerRoleId
                            });
                        }
                        else if (!names.Contains(user.DatabaseUserName) && record != null)
                        {
                            endpoint.RemoveLoginFromDatabase(credentials);
                            scope.Repository<DatabaseUserMapping>().Delete(record);
                        }
                    }
                }

                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = Messages.AssignDatabaseToUsersMessage;

            return statusDto;
        }

        /// <summary>
        /// The databases the user of searchDto.DatabaseUserId is assigned to.
        /// </summary>
        public DatabasesDto GetAssignedDatabaseUsers(DatabaseSearchDto searchDto)
        {
            return ListAllDatabases(new DatabaseSearchDto { DatabaseUserId = searchDto.DatabaseUserId, OwnerId = searchDto.OwnerId, PageSize = int.MaxValue });
        }

        /// <summary>
        /// The databases of the role's instance that the panel does not hold yet (or holds as
        /// deleted), which can be imported.
        /// </summary>
        public DatabasesDto ListSystemDatabases(ImportDatabaseSearchDto searchDto)
        {
            string serverIp = null;
            int serverId = 0;
            var databaseBasePDto = GetDatabaseCredentials(searchDto.ServerRoleId, searchDto.InstanceName, searchDto.Provider, ref serverIp, ref serverId);

            List<string> instanceDatabases;
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                instanceDatabases = endpoint.GetDatabases(databaseBasePDto).Databases ?? new List<string>();
            }

            using (var scope = new UnitOfWorkScope())
            {
                var existing = scope.Repository<Database>().Where(d => !d.DeleteFlag && d.ServerRoleId == searchDto.ServerRoleId
                    && d.InstanceName == databaseBasePDto.ServerName).Select(d => d.DatabaseName).ToList();
                var finalList = instanceDatabases
                    .Where(name => !existing.Contains(name, StringComparer.OrdinalIgnoreCase) && Matches(name, searchDto.DatabaseName))
                    .Select(name => new DatabaseDto { DatabaseName = name, Provider = searchDto.Provider, InstanceName = databaseBasePDto.ServerName, ServerRoleId = searchDto.ServerRoleId })
                    .ToList();
                return new DatabasesDto { IsSuccess = true, Databases = finalList, TotalRecords = finalList.Count };
            }
        }

        /// <summary>
        /// Stores a database the role's instance holds already for the owner given, within the
        /// owner's plans like a new one.
        /// </summary>
        public ImportDatabaseDto ImportDatabase(ImportDatabaseDto input)
        {
            string serverIp = null;
            int serverId = 0;
            var credentials = GetDatabaseCredentials(input.ServerRoleId, input.InstanceName, input.Provider, ref serverIp, ref serverId);
            credentials.DatabaseName = input.DatabaseName;
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                if (!endpoint.DatabaseExists(credentials).IsSucceed)
                {
                    input.IsSuccess = false;
                    input.Message = string.Format(Messages.DatabaseNotOnServer, input.DatabaseName);
                    return input;
                }
            }

            using (var scope = new UnitOfWorkScope())
            {
                var held = scope.Repository<Database>().Where(d => d.OwnerId == input.OwnerId && !d.DeleteFlag).Count();
                ResourceQtyViolationReportDto violation;
                if (!IsQuotaOk(Uow, input.OwnerId, DatabasesResourceName, "", "", "", (held + 1).ToString(), "0", out violation, input.ApiUserId))
                {
                    input.ViolationResourcesReport = violation;
                    input.IsSuccess = false;
                    input.StatusCode = Messages.QuotaExceeded;
                    input.Message = string.Format(Messages.DatabaseQuotaExceeded, held);
                    return input;
                }

                var database = new Database
                {
                    OwnerId = input.OwnerId,
                    OwnerName = input.UserName,
                    DatabaseName = input.DatabaseName,
                    Provider = input.Provider,
                    WebsiteId = input.WebsiteId,
                    WebsiteName = input.WebsiteName,
                    InstanceName = credentials.ServerName,
                    ServerRoleId = input.ServerRoleId,
                    DatabaseServerId = serverId,
                    DatabasePath = credentials.DatabasePath,
                    AddedBy = input.ApiUserId
                };
                scope.Repository<Database>().Insert(database);
                scope.Complete();
                input.DatabaseId = database.DatabaseId;
            }

            input.IsSuccess = true;
            return input;
        }

        /// <summary>
        /// Shrinks the database on its instance and records the task with its outcome.
        /// </summary>
        public StatusDto ShrinkDatabase(DatabaseTaskDto input, DatabaseDto databaseDto)
        {
            var statusDto = new StatusDto();

            string serverIp = null;
            int serverId = 0;
            var dbcp = GetDatabaseCredentials(databaseDto.ServerRoleId, databaseDto.InstanceName, databaseDto.Provider, ref serverIp, ref serverId);
            dbcp.DatabaseName = databaseDto.DatabaseName;

            DatabaseRootPath databaseRootPath = GetSqlRootPath(serverId, dbcp);

            var shrunk = RbxShrinkDatabase(databaseRootPath, dbcp);

            input.DatabaseId = databaseDto.DatabaseId;
            input.TaskName = ShrinkTask;
            input.TaskStatus = shrunk.IsSucceed ? CompletedStatus : FailedStatus;
            input.SourceServerId = input.TargetServerId = serverId;
            input.DatabaseFilePath = databaseRootPath.RootPath;
            AddDatabaseTask(input);

            statusDto.IsSuccess = shrunk.IsSucceed;
            statusDto.Message = shrunk.IsSucceed ? Messages.DatabaseShrinkMessage : shrunk.StatusMessage;

            return statusDto;

        }

        /// <summary>
        /// Runs the backups waiting in the databases' action history: each database is backed up
        /// on its instance to the task's file, and the task records the outcome.
        /// </summary>
        public StatusDto BackupDatabase(int apiUserId)
        {
            var statusDto = new StatusDto();

            #region Backup DB

            statusDto.IsSuccess = RunPendingTasks(BackupTask, apiUserId, (task, database, credentials, serverId) =>
                BackupMasterDatabaseRbx(serverId, database.DatabaseName, task.DatabaseFilePath, "", credentials.ServerName, credentials.AdminName, credentials.AdminPassword));
            statusDto.Message = statusDto.IsSuccess ? Messages.DatabaseBackupMessage : Messages.DatabaseTaskFailed;
            return statusDto;

            #endregion
        }

        /// <summary>
        /// Runs the restores waiting in the databases' action history, each from the task's file.
        /// </summary>
        public StatusDto RestoreDatabase(int apiUserId)
        {
            var statusDto = new StatusDto();

            #region Restore DB

            statusDto.IsSuccess = RunPendingTasks(RestoreTask, apiUserId, (task, database, credentials, serverId) =>
                RestoreDatabaseRbx(serverId, task.DatabaseFilePath, database.MapTo<DatabaseDto>()));
            statusDto.Message = statusDto.IsSuccess ? Messages.DatabaseRestoreMessage : Messages.DatabaseTaskFailed;
            return statusDto;


            #endregion

        }

        /// <summary>
        /// The administrator of the role's instance: an SQL Server instance, or a MySQL one when
        /// databaseType is mysql, found by its name (the role's first when no name is given). The
        /// ref arguments are outputs: serverId is always overwritten with the role's server, while
        /// serverIp is filled only when the caller passed null or empty, so a caller-supplied IP
        /// wins.
        /// </summary>
        public DatabaseBasePDto GetDatabaseCredentials(int serverRoleId, string completeInstanceName, string databaseType, ref string serverIp, ref int serverId)
        {
            var role = ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
            var settings = role.DatabaseRoleSettings ?? new DatabaseServerRole();
            var isMySql = string.Equals(databaseType, "mysql", StringComparison.OrdinalIgnoreCase);
            var instances = isMySql
                ? (settings.MySqlInstances ?? new List<MySqlInstance>()).Select(i => new DatabaseBasePDto { ServerName = i.ServerName, IpAddress = i.IpAddress, Port = i.Port, AdminName = i.AdminName, AdminPassword = i.AdminPassword, DatabasePath = i.InstallPath })
                : (settings.SqlInstances ?? new List<SqlInstance>()).Select(i => new DatabaseBasePDto { ServerName = i.ServerName, IpAddress = i.IpAddress, Port = i.Port, AdminName = i.AdminName, AdminPassword = i.AdminPassword, DatabasePath = i.DatabasePath });
            var databaseBase = instances.FirstOrDefault(i => string.IsNullOrEmpty(completeInstanceName) || string.Equals(i.ServerName, completeInstanceName, StringComparison.OrdinalIgnoreCase))
                               ?? throw new Exception(string.Format(Messages.DatabaseInstanceNotFound, completeInstanceName));
            databaseBase.Provider = isMySql ? "mysql" : "mssql";
            serverId = role.ServerId;
            if (string.IsNullOrEmpty(serverIp)) serverIp = string.IsNullOrEmpty(databaseBase.IpAddress) ? role.ServerIp : databaseBase.IpAddress;
            return databaseBase;
        }

        /// <summary>
        /// Forces ConnectionType to "remote" on the object passed in, so the caller's DTO is
        /// changed by this call. The returned path carries the given serverId because the endpoint
        /// response does not set it.
        /// </summary>
        public DatabaseRootPath GetSqlRootPath(int serverId, DatabaseBasePDto databaseBase)
        {
            databaseBase.ConnectionType = "remote";
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                DatabaseRootPath path = endpoint.GetRootPath(databaseBase) ?? new DatabaseRootPath();
                path.ServerId = serverId;
                return path;
            }
        }

        /// <summary>
        /// A name is available while no database the panel holds on the role's instance has it;
        /// names are compared without regard to case.
        /// </summary>
        public StatusDto IsDatabaseNameAvailable(string databaseName,int serverRoleId, string instanceName)
        {
            StatusDto statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                statusDto.IsSuccess = !scope.Repository<Database>().Where(d => !d.DeleteFlag && d.ServerRoleId == serverRoleId
                    && (string.IsNullOrEmpty(instanceName) || d.InstanceName == instanceName)
                    && string.Equals(d.DatabaseName, databaseName, StringComparison.OrdinalIgnoreCase)).Any();
                statusDto.Message = statusDto.IsSuccess ? Messages.DatabaseNameAvailable : String.Format(Messages.DatabaseNameAlreadyExist, databaseName);
            }
            return statusDto;
        }

        public DatabaseUsersDto ListAllDatabaseUsers(DatabaseUserSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The users assigned to a database, when the search names one.
                var assigned = searchDto.DatabaseId == 0 ? null
                    : new HashSet<int>(scope.Repository<DatabaseUserMapping>().Where(m => m.DatabaseId == searchDto.DatabaseId).Select(m => m.UserId));
                var users = scope.Repository<DatabaseUser>().Where(u => !u.DeleteFlag
                        && (searchDto.OwnerId == 0 || u.OwnerId == searchDto.OwnerId)
                        && (searchDto.ServerRoleId == 0 || u.ServerRoleId == searchDto.ServerRoleId)
                        && (assigned == null || assigned.Contains(u.DatabaseUserId))
                        && Matches(u.DatabaseUserName, searchDto.DatabaseUserName) && Matches(u.Provider, searchDto.Provider)
                        && Matches(u.InstanceName, searchDto.InstanceName) && Matches(u.OwnerName, searchDto.OwnerName)
                        && Matches(u.ServerName, searchDto.ServerName))
                    .OrderByDescending(u => u.DatabaseUserId).ToList();

                var page = Page(users, searchDto).Select(u => ToDto(scope, u)).ToList();
                return new DatabaseUsersDto { IsSuccess = true, DatabaseUsers = page, TotalRecords = users.Count };
            }
        }

        /// <summary>
        /// Creates the login on the role's instance and stores the user, then assigns it the
        /// databases named. The id is read only after the insert has assigned it.
        /// </summary>
        public DatabaseUserDto AddDatabaseUser(DatabaseUserDto input)
        {
            string serverIp = null;
            int serverId = 0;
            var credentials = GetDatabaseCredentials(input.ServerRoleId, input.InstanceName, input.Provider, ref serverIp, ref serverId);
            credentials.DatabaseUserName = input.DatabaseUserName;
            credentials.DatabaseUserPassword = input.Password;
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                var created = endpoint.CreateLogin(credentials);
                if (!created.IsSucceed)
                {
                    input.IsSuccess = false;
                    input.Message = created.StatusMessage;
                    return input;
                }
            }

            using (var scope = new UnitOfWorkScope())
            {
                var entity = input.MapTo<DatabaseUser>();
                entity.InstanceName = credentials.ServerName;
                entity.CreateOn = entity.UpdatedOn = DateTime.Now;
                scope.Repository<DatabaseUser>().Insert(entity);
                scope.Complete();
                input.DatabaseUserId = entity.DatabaseUserId;
            }

            if (input.DatabaseList != null && input.DatabaseList.Count > 0)
            {
                AssignDatabasestoUser(new AssignDatabasestoUserDto { DatabaseUserId = input.DatabaseUserId, DatabaseList = input.DatabaseList });
            }
            input.IsSuccess = true;
            return input;
        }

        public DatabaseUserDto GetDatabaseUserDetails(int databaseUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var databaseUser = scope.Repository<DatabaseUser>().FirstOrDefault(u => u.DatabaseUserId == databaseUserId && !u.DeleteFlag);
                return databaseUser == null ? null : ToDto(scope, databaseUser);
            }
        }

        /// <summary>
        /// Changes the user's password on its instance.
        /// </summary>
        public StatusDto UpdateDatabaseUser(DatabaseUserDto input)
        {
            var statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var db = scope.Repository<DatabaseUser>().GetById(input.DatabaseUserId);
                string serverIp = null;
                int serverId = 0;
                var credentials = GetDatabaseCredentials(db.ServerRoleId, db.InstanceName, db.Provider, ref serverIp, ref serverId);
                credentials.DatabaseUserName = db.DatabaseUserName;
                credentials.DatabaseUserPassword = input.Password;
                using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
                {
                    var changed = endpoint.ChangeUserPassword(credentials);
                    statusDto.IsSuccess = changed.IsSucceed;
                    statusDto.Message = changed.IsSucceed ? Messages.DatabaseUserPasswordChanged : changed.StatusMessage;
                }
                if (statusDto.IsSuccess)
                {
                    db.UpdatedOn = DateTime.Now;
                    scope.Repository<DatabaseUser>().Update(db);
                    scope.Complete();
                }
            }
            return statusDto;
        }

        /// <summary>
        /// Drops the login on its instance; the row is kept, marked deleted, with its assignments
        /// removed.
        /// </summary>
        public StatusDto DeleteDatabaseUser(int apiUserId, DatabaseUserDto input)
        {
            var statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<DatabaseUser>().GetById(input.DatabaseUserId);
                string serverIp = null;
                int serverId = 0;
                var credentials = GetDatabaseCredentials(user.ServerRoleId, user.InstanceName, user.Provider, ref serverIp, ref serverId);
                credentials.DatabaseUserName = user.DatabaseUserName;
                using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
                {
                    var deleted = endpoint.DeleteLogin(credentials);
                    if (!deleted.IsSucceed)
                    {
                        statusDto.IsSuccess = false;
                        statusDto.Message = deleted.StatusMessage;
                        return statusDto;
                    }
                }
                user.DeleteFlag = true;
                user.ModifiedBy = apiUserId;
                scope.Repository<DatabaseUser>().Update(user);
                foreach (var mapping in scope.Repository<DatabaseUserMapping>().Where(m => m.UserId == user.DatabaseUserId).ToList())
                {
                    scope.Repository<DatabaseUserMapping>().Delete(mapping);
                }
                scope.Complete();
            }
            statusDto.IsSuccess = true;
            statusDto.Message = Messages.DeleteDatabaseUserMessage;
            return statusDto;
        }

        /// <summary>
        /// Mirrors AssignUsersToDatabase with the roles reversed: the databases named become the
        /// user's databases.
        /// </summary>
        public StatusDto AssignDatabasestoUser(AssignDatabasestoUserDto input)
        {
            var statusDto = new StatusDto { IsSuccess = true, Message = Messages.AssignDatabaseToUsersMessage };
            var names = new HashSet<string>(input.DatabaseList ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            List<Database> databases;
            DatabaseUser user;
            using (var scope = new UnitOfWorkScope())
            {
                user = scope.Repository<DatabaseUser>().GetById(input.DatabaseUserId);
                databases = scope.Repository<Database>().Where(d => !d.DeleteFlag && d.OwnerId == user.OwnerId
                    && d.ServerRoleId == user.ServerRoleId && d.InstanceName == user.InstanceName).ToList();
            }
            foreach (var database in databases)
            {
                var userNames = ListAllDatabaseUsers(new DatabaseUserSearchDto { DatabaseId = database.DatabaseId, PageSize = int.MaxValue })
                    .DatabaseUsers.Select(u => u.DatabaseUserName).ToList();
                var isAssigned = userNames.Contains(user.DatabaseUserName, StringComparer.OrdinalIgnoreCase);
                if (names.Contains(database.DatabaseName) != isAssigned)
                {
                    if (isAssigned) userNames.Remove(user.DatabaseUserName);
                    else userNames.Add(user.DatabaseUserName);
                    statusDto = AssignUsersToDatabase(new AssignUserstoDatabaseDto { DatabaseId = database.DatabaseId, DatabaseUserList = userNames });
                    if (!statusDto.IsSuccess)
                    {
                        return statusDto;
                    }
                }
            }
            return statusDto;
        }

        /// <summary>
        /// The users assigned to the database of searchDto.DatabaseId.
        /// </summary>
        public DatabaseUsersDto GetAssignedDatabases(DatabaseUserSearchDto searchDto)
        {
            return ListAllDatabaseUsers(new DatabaseUserSearchDto { DatabaseId = searchDto.DatabaseId, OwnerId = searchDto.OwnerId, PageSize = int.MaxValue });
        }

        /// <summary>
        /// The logins of the role's instance that the panel does not hold yet.
        /// </summary>
        public DatabaseUsersDto ListSystemDatabaseUsers(ImportDatabaseSearchDto searchDto)
        {
            string serverIp = null;
            int serverId = 0;
            var databaseBasePDto = GetDatabaseCredentials(searchDto.ServerRoleId, searchDto.InstanceName, searchDto.Provider, ref serverIp, ref serverId);
            List<string> instanceDatabaseUsers;
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                instanceDatabaseUsers = endpoint.GetUserList(databaseBasePDto).Users ?? new List<string>();
            }

            using (var scope = new UnitOfWorkScope())
            {
                var existing = scope.Repository<DatabaseUser>().Where(u => !u.DeleteFlag && u.ServerRoleId == searchDto.ServerRoleId
                    && u.InstanceName == databaseBasePDto.ServerName).Select(u => u.DatabaseUserName).ToList();
                var finalList = instanceDatabaseUsers
                    .Where(name => !existing.Contains(name, StringComparer.OrdinalIgnoreCase) && !string.Equals(name, databaseBasePDto.AdminName, StringComparison.OrdinalIgnoreCase))
                    .Select(name => new DatabaseUserDto { DatabaseUserName = name, Provider = searchDto.Provider, InstanceName = databaseBasePDto.ServerName, ServerRoleId = searchDto.ServerRoleId })
                    .ToList();
                return new DatabaseUsersDto { IsSuccess = true, DatabaseUsers = finalList, TotalRecords = finalList.Count };
            }
        }

        /// <summary>
        /// Same rule as IsDatabaseNameAvailable, for the users of the role's instance.
        /// </summary>
        public StatusDto IsDatabaseUserNameAvailable(string databaseUserName, int serverRoleId, string instanceName)
        {
            StatusDto statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                statusDto.IsSuccess = !scope.Repository<DatabaseUser>().Where(u => !u.DeleteFlag && u.ServerRoleId == serverRoleId
                    && (string.IsNullOrEmpty(instanceName) || u.InstanceName == instanceName)
                    && string.Equals(u.DatabaseUserName, databaseUserName, StringComparison.OrdinalIgnoreCase)).Any();
                statusDto.Message = statusDto.IsSuccess ? Messages.DatabaseUserNameAvailable : String.Format(Messages.DatabaseUserNameAlreadyExist, databaseUserName);
            }
            return statusDto;
        }

        /// <summary>
        /// Records a task of the database's action history; its id is valid only after the insert.
        /// </summary>
        public DatabaseTaskDto AddDatabaseTask(DatabaseTaskDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = input.MapTo<DatabaseTask>();
                entity.DateAdded = entity.DateModified = DateTime.Now;
                entity.TaskStatus = entity.TaskStatus ?? PendingStatus;
                scope.Repository<DatabaseTask>().Insert(entity);
                scope.Complete();
                input.DatabaseTaskId = entity.DatabaseTaskId;
                input.TaskStatus = entity.TaskStatus;
            }
            input.IsSuccess = true;
            return input;
        }

        public DatabaseTasksDto ListAllDatabaseTasks(DatabaseTaskSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var tasks = scope.Repository<DatabaseTask>().Where(t => t.DatabaseId == searchDto.DatabaseId)
                    .OrderByDescending(t => t.DatabaseTaskId).ToList();
                return new DatabaseTasksDto
                {
                    IsSuccess = true,
                    DatabaseId = searchDto.DatabaseId,
                    TotalRecords = tasks.Count,
                    DatabaseTasks = Page(tasks, searchDto).Select(t => t.MapTo<DatabaseTaskDto>()).ToList()
                };
            }
        }

        /// <summary>
        /// Creates the database on the instance with the file sizes given (MB). Status is true only
        /// when the instance reports that it created it; the message says why not otherwise.
        /// </summary>
        public StatusDto AddDatabaseRbx(int serverId, int databaseId, string databaseServerName, string provider, string databaseName,
            string databasePath, string adminName, string adminPassword, double maxMdfSize, double maxLdfSize)
        {
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            #region Add Database

            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                var created = endpoint.CreateDatabase(new CreateDatabasePDto
                {
                    ServerName = databaseServerName,
                    Provider = provider,
                    DatabaseName = databaseName,
                    DatabasePath = databasePath,
                    AdminName = adminName,
                    AdminPassword = adminPassword,
                    DataFileSize = (int)maxMdfSize,
                    LogFileSize = (int)maxLdfSize
                });
                statusDto.IsSuccess = created.IsSucceed;
                statusDto.Message = created.IsSucceed ? Messages.DatabaseAdditionMessage : created.StatusMessage;
            }

            #endregion

            return statusDto;
        }

        /// <summary>
        /// Same outcome rules as AddDatabaseRbx, for a backup of the database to targetPath +
        /// backupFileName.
        /// </summary>
        public StatusDto BackupMasterDatabaseRbx(int serverId, string databaseName, string backupFileName, string targetPath,
            string serverName, string adminName, string adminPassword)
        {
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            #region Backup Database

            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                var backedUp = endpoint.BackupDatabase(new BackupDatabasePDto
                {
                    DatabaseName = databaseName,
                    ServerName = serverName,
                    AdminName = adminName,
                    AdminPassword = adminPassword,
                    BackupFilePath = targetPath + backupFileName
                });
                statusDto.IsSuccess = backedUp.IsSucceed;
                statusDto.Message = backedUp.IsSucceed ? Messages.DatabaseBackupMessage : backedUp.StatusMessage;
            }

            #endregion

            return statusDto;
        }

        /// <summary>
        /// Same outcome rules as AddDatabaseRbx, for a restore of the database from sourcePath.
        /// Instance and admin credentials come from the role of dbDetails.
        /// </summary>
        public StatusDto RestoreDatabaseRbx(int serverId, string sourcePath, DatabaseDto dbDetails)
        {
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            #region Restore Database

            string serverIp = null;
            var credentials = GetDatabaseCredentials(dbDetails.ServerRoleId, dbDetails.InstanceName, dbDetails.Provider, ref serverIp, ref serverId);
            credentials.DatabaseName = dbDetails.DatabaseName;
            credentials.BackupFilePath = sourcePath;
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                var restored = endpoint.RestoreDatabase(credentials);
                statusDto.IsSuccess = restored.IsSucceed;
                statusDto.Message = restored.IsSucceed ? Messages.DatabaseRestoreMessage : restored.StatusMessage;
            }

            #endregion

            return statusDto;
        }

        #endregion

        #region Methods

        private static bool Matches(string value, string search)
        {
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static IEnumerable<T> Page<T>(IEnumerable<T> rows, PaginationDto page)
        {
            var pageSize = page.PageSize > 0 ? page.PageSize : AppSettings.PageSize;
            var current = page.CurrentPage > 0 ? page.CurrentPage : 1;
            return rows.Skip((current - 1) * pageSize).Take(pageSize);
        }

        private static DatabaseDto ToDto(UnitOfWorkScope scope, Database database)
        {
            var dto = database.MapTo<DatabaseDto>();
            var userIds = scope.Repository<DatabaseUserMapping>().Where(m => m.DatabaseId == database.DatabaseId).Select(m => m.UserId).ToList();
            dto.DatabaseUserList = scope.Repository<DatabaseUser>().Where(u => userIds.Contains(u.DatabaseUserId) && !u.DeleteFlag)
                .Select(u => u.DatabaseUserName).OrderBy(n => n).ToList();
            return dto;
        }

        private static DatabaseUserDto ToDto(UnitOfWorkScope scope, DatabaseUser user)
        {
            var dto = user.MapTo<DatabaseUserDto>();
            var databaseIds = scope.Repository<DatabaseUserMapping>().Where(m => m.UserId == user.DatabaseUserId).Select(m => m.DatabaseId).ToList();
            dto.DatabaseList = scope.Repository<Database>().Where(d => databaseIds.Contains(d.DatabaseId) && !d.DeleteFlag)
                .Select(d => d.DatabaseName).OrderBy(n => n).ToList();
            return dto;
        }

        /// <summary>
        /// Shrinks the database at the instance's root path.
        /// </summary>
        private BRARENEX.Common.Provisioning.Dtos.StatusPDto RbxShrinkDatabase(DatabaseRootPath databaseRootPath, DatabaseBasePDto database)
        {
            database.DatabasePath = databaseRootPath.RootPath;
            using (var endpoint = Endpoints.GetDatabasesEndpoint(databaseRootPath.ServerId))
            {
                return endpoint.ShrinkDatabase(database);
            }
        }

        /// <summary>
        /// Runs the pending tasks of that name, each against its database's instance, and records
        /// each one's outcome; true when every one of them succeeded.
        /// </summary>
        private bool RunPendingTasks(string taskName, int apiUserId, Func<DatabaseTask, Database, DatabaseBasePDto, int, StatusDto> run)
        {
            var succeeded = true;
            List<DatabaseTask> tasks;
            using (var scope = new UnitOfWorkScope())
            {
                tasks = scope.Repository<DatabaseTask>().Where(t => t.TaskName == taskName && t.TaskStatus == PendingStatus).ToList();
            }
            foreach (var task in tasks)
            {
                StatusDto result;
                try
                {
                    var database = GetDatabaseDetails(task.DatabaseId).MapTo<Database>();
                    string serverIp = null;
                    int serverId = 0;
                    var credentials = GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
                    result = run(task, database, credentials, serverId);
                    task.SourceServerId = task.TargetServerId = serverId;
                }
                catch (Exception ex)
                {
                    Log.Error("DatabasesTransaction." + taskName + ": " + ex);
                    result = new StatusDto { IsSuccess = false, Message = ex.Message };
                }
                using (var scope = new UnitOfWorkScope())
                {
                    task.TaskStatus = result.IsSuccess ? CompletedStatus : FailedStatus;
                    task.RetryCount++;
                    task.DateModified = DateTime.Now;
                    task.ModifiedBy = apiUserId;
                    scope.Repository<DatabaseTask>().Update(task);
                    scope.Complete();
                }
                succeeded &= result.IsSuccess;
            }
            return succeeded;
        }

        #endregion
    }
}
