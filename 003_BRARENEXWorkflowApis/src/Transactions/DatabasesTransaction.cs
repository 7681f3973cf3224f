/*
 * Keeps the records of databases, database users and database tasks, and drives work on live
 * database servers. Most record methods open their own UnitOfWorkScope, read or write through
 * DatabasesRepository or DatabaseUserMappingRepository, and map entities to DTOs with the profile
 * mapper before the scope ends. Methods that touch a live instance first get admin credentials
 * from GetDatabaseCredentials, which decrypts passwords and fills the caller's server id. They
 * then send the request through a provisioning endpoint from the lazily made Endpoints, or run a
 * PowerShell script through a WinRM manager. Listing an instance's databases or users merges the
 * names the instance reports with the stored records, to flag which are imported or deleted.
 * Backup and restore run as pending tasks: RunPendingTasks runs each one outside any scope and
 * then stores its outcome in a new scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Constants;
using BRARENEX.Common.Provisioning.Constants.Server;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using Entities = BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Factory;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Managers.Databases.Interfaces;
using BRARENEX.Workflow.Apis.Managers.Databases.Repositories.Interfaces;
using BRARENEX.Workflow.Apis.Providers.WinRmProvider;
using BRARENEX.Workflow.Apis.Providers.WinRmProvider.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class DatabasesTransaction : TransactionBase, IDatabasesTransaction
    {

        #region Fields

        /// <summary>
        /// The resource of the plans that counts an owner's databases.
        /// </summary>
        private const string DatabasesResourceName = "Databases";

        /// <summary>
        /// Role id of the host (UserRoleEnum.Host), which is not bound by a quota.
        /// </summary>
        private const int HostRoleId = 1;

        /// <summary>
        /// The names the database tasks (the action history) are recorded under.
        /// </summary>
        private const string BackupTask = "Backup";
        private const string RestoreTask = "Restore";
        /// <summary>
        /// RunPendingTasks picks only tasks in Pending, and every task it runs is left Completed or
        /// Failed, so a task that has been run is not picked again.
        /// </summary>
        private const string PendingStatus = "Pending";
        private const string CompletedStatus = "Completed";
        private const string FailedStatus = "Failed";

        /// <summary>
        /// The endpoints a caller set, or the ones the Endpoints getter made when first read;
        /// every provisioning call in this class goes through the getter.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        #endregion

        /// <summary>
        /// Maps the databases, their users and tasks between their DTOs and entities.
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.DatabaseProfile>()).CreateMapper();

        #region Properties

        /// <summary>
        /// Reads go through GetProperty, so the first read creates an EndpointsTransaction and
        /// later reads return that same instance. If a value was set beforehand, that value is
        /// returned and nothing is created.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                return GetProperty(() => new EndpointsTransaction());
            }
            set
            {
                _endpoints = value;
            }
        }

        #endregion

        #region IDatabasesTransaction Implementation

        public ConnectivityDto CheckConnectivity(DatabaseBaseDto databaseManager)
        {
            // Hands the manager to its own CheckConnectivity and passes it as the argument too. No
            // scope or repository is involved.
            return databaseManager.CheckConnectivity(databaseManager);
        }

        public DatabasesDto ListAllDatabases(DatabaseSearchDto searchDto)
        {
            IEnumerable<DatabaseDto> result;
            List<string> lstHeaders;
            int totalRecords;

            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.CreateUnitOfWork();
                var repositry = new DatabasesRepository(unitOfWork);
                result = repositry.ListAllDatabases(searchDto);
                lstHeaders = repositry.ListDatabaseHeaders();
                // Taken from the same repository instance after ListAllDatabases and
                // ListDatabaseHeaders ran on it, and returned beside the rows as the DTO's
                // TotalRecords.
                totalRecords = repositry.TotalRecords;

                result = Mapper.Map<IEnumerable<DatabaseDto>>(result);
                scope.Complete();
            }

            // The list and headers are built after the scope is left, from values already
            // materialised or mapped inside it.
            return new DatabasesDto { Databases = result.ToList(), Headers = lstHeaders, TotalRecords = totalRecords };
        }

        /// <summary>
        /// Refused (with the count held) when the owner's plans hold no database beyond the ones
        /// the owner has; deleted databases are not counted. The host is not bound by a quota.
        /// </summary>
        public StatusDto CheckDatabaseQuota(int ownerId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Counts the owner's databases whose delete flag is not set. For example, 3 held
                // means the plans are asked about 4, and a refusal reports 3 in its message.
                var held = scope.Repository<Database>().Where(d => d.OwnerId == ownerId && !d.DeleteFlag).Count();
                // An owner whose user row has the host role skips the quota check. For a missing
                // user, ?. gives null, which is not the host id, so the check still runs.
                // IsQuotaOk gets a UnitOfWork built over this scope, the resource name, and the
                // count one more database would reach, as a string.
                return scope.Repository<User>().GetById(ownerId)?.RoleId == HostRoleId || IsQuotaOk(new UnitOfWork(scope), ownerId, DatabasesResourceName, (held + 1).ToString(), apiUserId)
                    ? new StatusDto { IsSuccess = true }
                    : new StatusDto { IsSuccess = false, StatusCode = Messages.QuotaExceeded, Message = string.Format(Messages.DatabaseQuotaExceeded, held) };
            }
        }

        public DatabaseDto AddDatabase(DatabaseDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.CreateUnitOfWork();
                var databasesRepository = new DatabasesRepository(unitOfWork);
                var entity = Mapper.Map<Entities.Database>(input);
                databasesRepository.Add(entity);
                unitOfWork.SaveChanges();

                // Read only after SaveChanges, so the id the save produced is the one copied back
                // into the returned input.
                input.DatabaseId = entity.DatabaseId;

                scope.Complete();
            }
            return input;
        }

        public DatabaseDto GetDatabaseDetails(int databaseId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.CreateUnitOfWork();
                var repositry = new DatabasesRepository(unitOfWork);
                // The lookup and the mapping both happen inside the scope, and the DTO is returned
                // from within it after Complete.
                var database = repositry.GetById(databaseId);
                DatabaseDto result = Mapper.Map<DatabaseDto>(database);
                scope.Complete();
                return result;
            }
        }

        public DatabaseDto UpdateDatabase(UpdateDatabaseDto input, DatabaseDto databasedetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                var db = databasesRepository.GetDatabaseDetails(input.DatabaseId);

                // Maps the update DTO onto the row that was just loaded, so Save persists the
                // mapped changes to that row. The returned DTO is then built from the saved row.
                Mapper.Map(input, db);

                databasesRepository.Save();

                var dvm = Mapper.Map<DatabaseDto>(db);

                scope.Complete();
                return dvm;
            }
        }

        public StatusDto DeleteDatabase(int apiUserId,DatabaseDto input)
        {
            var statusDto = new StatusDto();

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                var database = databasesRepository.GetDatabaseDetails(input.DatabaseId);
                // Marks the row with the deleted entity status under the caller's id through
                // UpdateEntityStatus, instead of calling Delete.
                databasesRepository.UpdateEntityStatus(database, ConstEntityStatuses.DatabaseEntityId, ConstEntityStatuses.DeletedEntityStatus, apiUserId);
                databasesRepository.Save();

                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = ConstStatusMessages.DeleteDatabaseWindowsMessage;
            return statusDto;
        }

        public StatusDto AssignUsersToDatabase(AssignUserstoDatabaseDto input)
        {
            var statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());

                foreach (var userId in input.UserIds)
                {
                    // Looked up by role, database and user together. A new mapping is added only
                    // when the store has no row for that triple.
                    var record = databasesRepository.GetDatabaseUserMapping(input.ServerRoleId, input.DatabaseId, userId);
                    if (input.Assign == false)
                    {
                        if (record == null)
                            databasesRepository.Add(new Entities.DatabaseUserMapping()
                            {
                                DatabaseId = input.DatabaseId,
                                UserId = userId,
                                ServerRoleId = input.ServerRoleId
                            });
                    }
                    else
                    {
                        databasesRepository.Delete(record);
                    }
                }

                statusDto.IsSuccess = databasesRepository.Save() > Decimal.Zero ? true : false;

                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = ConstStatusMessages.AssignDatabaseToUsersWindowsMessage;

            return statusDto;
        }

        public DatabasesDto GetAssignedDatabaseUsers(DatabaseSearchDto searchDto)
        {
            IEnumerable<DatabaseDto> result;
            using (var scope = new UnitOfWorkScope())
            {
                var dbMappingRepository = new DatabaseUserMappingRepository(scope.CreateUnitOfWork());
                result = dbMappingRepository.GetAssignedDatabaseUsers(searchDto);
                result = Mapper.Map<IEnumerable<DatabaseDto>>(result);
                scope.Complete();
            }

            return new DatabasesDto { Databases = result.ToList() };
        }

        public DatabasesDto ListSystemDatabases(ImportDatabaseSearchDto searchDto)
        {
            // Instance details come from the cache, keyed by instance id and role. Their
            // CompleteInstanceName then selects the credentials.
            var instanceData = CacheHelper.GetCachedServerInstanceDetails(searchDto.ServerInstanceId, searchDto.ServerRoleId);
            IEnumerable<string> instanceDatabases;

            // This call overwrites searchDto.ServerInstanceId with the server id of the
            // credentials it finds, and fills ServerIp only if it is empty. The IsImported and
            // IsDeleted checks below compare the stored InstanceId against that overwritten value.
            var databasePDto = GetDatabaseCredentials(searchDto.ServerRoleId, instanceData.CompleteInstanceName,
                ConstDatabases.DatabaseEngine, ref searchDto.ServerIp, ref searchDto.ServerInstanceId);

            // AutoMapper's Map(source, destination) maps the cached instance fields onto the
            // credentials object and returns that same object, so the request carries both sets of
            // values.
            DatabaseBasePDto databaseBasePDto =
                Mapper.Map<Web.Entities.InstanceDetail, DatabaseBasePDto>(instanceData, databasePDto);


            var endpoint = Endpoints.GetProvisioningServersEndpoint(ProvisioningUrlTypes.ListSystemDatabases);
            // Asks the instance, through the provisioning endpoint, for the names of its
            // databases.
            var response = endpoint.StartProvisioningProcess(endpoint.ConnectionDetail, databaseBasePDto);

            if (response.Status && response.Value != null)
            {
                // The value is read as a JSON array of name strings.
                var returnSer = JsonConvert.DeserializeObject<List<string>>(response.Value.ToString());
                instanceDatabases = returnSer;
            }
            else
            {
                // A failed status or a null value throws before any scope is opened. The exception
                // message is the ListSystemDatabaseFailed step number as a string.
                throw new ProvisioningException(((int)ServerEnumerations.ServerProcessingSteps.ListSystemDatabaseFailed).ToString());

            }

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                IEnumerable<DatabaseDto> existingDatabases = databasesRepository.ListAllDatabases(searchDto);
                existingDatabases = Mapper.Map<IEnumerable<DatabaseDto>>(existingDatabases).ToList();

                // Each reported name becomes a row. IsImported is set when a stored record has the
                // same name (exact, case-sensitive) and instance, and IsDeleted when that record
                // is also deleted. ImportedServerName comes from the first stored record with that
                // name on any instance.
                var finalList =
                    instanceDatabases.Select(m => new DatabaseDto()
                        {
                            DatabaseName = m,
                            IsImported =
                                existingDatabases.Any(
                                    db => (db.DatabaseName == m) && db.InstanceId == searchDto.ServerInstanceId),
                            IsDeleted =
                                existingDatabases.Any(
                                    db =>
                                        (db.DatabaseName == m) && (db.IsDeleted) && db.InstanceId == searchDto.ServerInstanceId),
                            ImportedServerName =
                                existingDatabases.Where(db => (db.DatabaseName == m))
                                                 .Select(db => db.ServerName)
                                                 .FirstOrDefault()
                        }
                        ).ToList();

                // TotalRecords keeps the full count. An export returns every row; otherwise only
                // the first PageSize rows come back. For 25 names and PageSize 10, ten rows return
                // with TotalRecords 25.
                int count = finalList.Count;
                if (searchDto.IsExport.HasValue && searchDto.IsExport.Value)
                    finalList = finalList.Take(count).ToList();
                else
                    finalList = finalList.Take(searchDto.PageSize).ToList();


                scope.Complete();

                return new DatabasesDto()
                    {
                        Databases = finalList,
                        TotalRecords = count
                    };
            };
        }

        public ImportDatabaseDto ImportDatabase(ImportDatabaseDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.CreateUnitOfWork();
                // Notices are written through the same unit of work as the database rows below.
                var noticesRepository = new NoticesRepository(unitOfWork);
                var notification = new NotificationService(noticesRepository);

                var instanceData = CacheHelper.GetCachedServerInstanceDetails(input.ServerInstanceId, input.ServerRoleId);
                // Stays 0 for a non-SQL role. For the SQL role it takes each response's IsMaster,
                // which may be null.
                int? isMasterDb = 0;
                var endpoint = Endpoints.GetProvisioningServersEndpoint(ProvisioningUrlTypes.ImportDatabase);

                bool flag = false;

                foreach (var nam in input.DatabaseNames)
                {
                    string successSql = null;
                    // Credentials are fetched again for every name. Each call overwrites
                    // input.ServerId with the credentials' server id, which becomes the row's
                    // DatabaseServerId, and fills input.ServerIp only while it is empty.
                    var databasePDto = GetDatabaseCredentials(input.ServerRoleId, instanceData.CompleteInstanceName,
                        ConstDatabases.DatabaseEngine, ref input.ServerIp, ref input.ServerId);
                    DatabaseBasePDto databaseBasePDto =
                        Mapper.Map<Web.Entities.InstanceDetail, DatabaseBasePDto>(instanceData, databasePDto);

                    #region Credentials

                    // databasePDto is the same object the map above returned, so setting the name
                    // here puts it into the request sent below.
                    databasePDto.DatabaseName = nam;


                    #endregion

                    // A null response, a failed status or a null value skips this name silently,
                    // and no row or notice is made for it.
                    var response = endpoint.StartProvisioningProcess(endpoint.ConnectionDetail, databaseBasePDto);
                    if (response != null && response.Status)
                    {
                        if (response.Value != null)
                        {
                            JObject columns = (JObject)response.Value;
                            // The fallback size is SqlSizeToByte times the second '/'-separated
                            // part of SqlDatabaseSize. For the SQL role, a size array in the
                            // response replaces it with SqlSizeToByte times that array's second
                            // element. The same value is then used as both MaxMdfSize and
                            // MaxLdfSize.
                            string[] strSizes = ConstDatabases.SqlDatabaseSize.Split('/');
                            double defaultMaxSize = ConstDatabases.SqlSizeToByte * (Convert.ToDouble(strSizes[1]));

                            if (((int)EnumProvisioning.DatabaseTypes.Sql) == input.ServerRoleId)
                            {
                                if (columns["size"] != null)
                                    defaultMaxSize =
                                        ConstDatabases.SqlSizeToByte *
                                        (Convert.ToDouble(((JArray)columns["size"])[index: 1]));
                                successSql = response.Value.ToString();
                                isMasterDb = (int?)columns["IsMaster"];
                            }


                            // The row is stamped active and not deleted, with updated schema and
                            // endpoint statuses. DatabasePath is taken from the response's
                            // filename only for the SQL role, and the password is stored as input
                            // gives it.
                            Entities.Database database = new Entities.Database
                            {
                                DatabaseServerId = input.ServerId,
                                DatabaseName = nam,
                                OwnerId = input.OwnerId,
                                WebsiteId = input.WebsiteId,
                                WebsiteName = input.WebsiteName,
                                Provider = input.Provider,
                                InstanceName = input.InstanceName,
                                ServerRoleId = input.ServerRoleId,
                                DatabasePath = (((int)EnumProvisioning.DatabaseTypes.Sql) == input.ServerRoleId) ? (string)columns["filename"] : null,
                                OwnerName = input.UserName,
                                Password = input.Password,
                                IsMaster = isMasterDb,
                                SuccessSql = successSql,
                                MaxMdfSize = defaultMaxSize,
                                MaxLdfSize = defaultMaxSize,
                                SchemaStatusLookupCodeId = ConstSchemaStatuses.UpdatedCode,
                                EndPointStatusLookupCodeId = ConstEndpointStatuses.UpdatedCode,
                                TotalAttachmentSize = 0,

                                DatabaseDescription = null,
                                StatusCodeId = ConstLookups.ACTIVE,

                                AddedBy = input.ApiUserId,
                                CreatedDate = DateTimeOffset.Now,
                                ModifiedBy = input.ApiUserId,
                                ModifiedDate = DateTimeOffset.Now,
                                DeleteFlag = false
                            };
                            // Add entry in workflow
                            var databaseRepository = new DatabasesRepository(unitOfWork);
                            databaseRepository.Add(database);


                            // Saved once per name, so database.DatabaseId is filled before the
                            // notice is sent and before the id is appended to input.DatabaseIds.
                            // That list must already exist.
                            unitOfWork.SaveChanges();

                            //send notification
                            var parameters = new NotificationParameters()
                            {
                                ProcessStatus = ProvisioningServerEnumerations.ProcessStatuses.Started.ToString(),
                                PCode = ProvisioningServerEnumerations.ProcessTypes.ImportDatabase.ToString(),
                                PlayBookId = null,
                                ProcessMessage = @"Importing Database process has been started"
                            };
                            // One Started notice per imported database, sent after its row is
                            // saved.
                            notification.SendDatabaseNotification(database, parameters, input.ApiUserId);

                            input.DatabaseIds.Add(database.DatabaseId);
                            flag = true;
                        }
                    }

                }


                // When not a single name produced a row, this throws with the ImportDatabaseFailed
                // step number and the scope is left without Complete.
                if (!flag)
                {
                    throw new ProvisioningException(((int)ServerEnumerations.ServerProcessingSteps.ImportDatabaseFailed).ToString());
                }



                scope.Complete();
            }

            return input;
        }

        public StatusDto ShrinkDatabase(DatabaseTaskDto input, DatabaseDto databaseDto)
        {
            var statusDto = new StatusDto();

            int serverSqlId = (int)EnumProvisioning.DatabaseTypes.Sql;

            // Reads the stored record in its own scope. The database name used for the shrink
            // comes from this record, not from databaseDto.
            var database = GetDatabaseDetails(input.DatabaseId);

            // input.ServerId is overwritten with the credentials' server id. GetSqlRootPath stamps
            // that id on the root path, and RbxShrinkDatabase then uses it to find the row.
            var dbcp = GetDatabaseCredentials(databaseDto.ServerRoleId, databaseDto.CompleteInstanceName,
                      ConstDatabases.DatabaseEngine,
                      ref databaseDto.ServerIp, ref input.ServerId);

            DatabaseBasePDto databaseBasePDto =
                      Mapper.Map<Web.Entities.InstanceDetail, DatabaseBasePDto>(databaseDto, dbcp);

            // Throws a ProvisioningException if the root directory cannot be fetched, so no shrink
            // is attempted and no status is written.
            DatabaseRootPath databaseRootPath = GetSqlRootPath(input.ServerId, databaseBasePDto);

            RbxShrinkDatabase(databaseRootPath, database.DatabaseName);

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                // Recorded as updated under input.AddedBy, after the shrink call has returned.
                databasesRepository.UpdateEntityStatus(database, ConstEntityStatuses.DatabaseEntityId, ConstEntityStatuses.UpdatedEntityStatus, input.AddedBy);
                databasesRepository.Save();
                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = ConstStatusMessages.DatabaseShrinkMessage;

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

            // The task's DatabaseFilePath is the backup file, and the target path is passed empty.
            // The server name and admin login come from the credentials that RunPendingTasks
            // looked up for the task's database.
            statusDto.IsSuccess = RunPendingTasks(BackupTask, apiUserId, (task, database, credentials, serverId) =>
                BackupMasterDatabaseRbx(serverId, database.DatabaseName, task.DatabaseFilePath, "", credentials.ServerName, credentials.AdminName, credentials.AdminPassword));
            // A single failed task turns the whole call's message into DatabaseTaskFailed, even
            // when other tasks completed.
            statusDto.Message = statusDto.IsSuccess ? ConstStatusMessages.DatabaseBackupMessage : Messages.DatabaseTaskFailed;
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
            {
                // Converts the entity back to a DTO and adds the server name and admin login.
                // RestoreDatabaseRbx reads these from the DTO, along with the database name and
                // path.
                var dbDetails = database.MapTo<DatabaseDto>();
                dbDetails.DatabaseServerName = credentials.ServerName;
                dbDetails.AdminName = credentials.AdminName;
                dbDetails.AdminPassword = credentials.AdminPassword;
                return RestoreDatabaseRbx(serverId, task.DatabaseFilePath, dbDetails);
            });
            statusDto.Message = statusDto.IsSuccess ? ConstStatusMessages.DatabaseRestoreMessage : Messages.DatabaseTaskFailed;
            return statusDto;


            #endregion

        }

        public DatabaseBasePDto GetDatabaseCredentials(int serverRoleId, string completeInstanceName, string databaseType, ref string serverIp, ref int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                // Looked up by role, complete instance name, the database entity id and the engine
                // or provider type the caller passes.
                var databaseBase = databasesRepository.GetDatabaseCredentials(serverRoleId, completeInstanceName, ConstEntityStatuses.DatabaseEntityId, databaseType);

                // Completed before any value is decrypted.
                scope.Complete();

                // The admin password is decrypted in place on the returned object, so callers
                // receive it readable.
                databaseBase.AdminPassword = EncrDecr.Decrypt(databaseBase.AdminPassword);

                // serverId is always overwritten. serverIp keeps any value the caller passed and
                // is set from the record only when it is null or empty.
                serverId = databaseBase.ServerId;
                if (string.IsNullOrEmpty(serverIp)) serverIp = databaseBase.ServerIpAddress;

                foreach (var r in databaseBase.Resource)
                {
                    // The name is lowered first, so a resource named with _password in any letter
                    // case has its attribute decrypted. Other resources pass through unchanged.
                    string value = r.ResourceName.ToLower();
                    if (value.Contains("_password"))
                        r.ResourceAttribute = EncrDecr.Decrypt(r.ResourceAttribute);
                }

                return databaseBase;
            }
        }

        public DatabaseRootPath GetSqlRootPath(int serverId, DatabaseBasePDto databaseBase)
        {
            // Sets the connection type on the caller's object, so it remains "remote" on that
            // object after the call.
            databaseBase.ConnectionType = "remote";
            var endpoint = Endpoints.GetProvisioningServersEndpoint(ProvisioningUrlTypes.GetSqlServerRootDirectory);
            var response = endpoint.StartProvisioningProcess(endpoint.ConnectionDetail, databaseBase);

            if (response.Status && response.Value != null)
            {
                // The path is read from the response JSON. Its ServerId is then set from the
                // argument, which RbxShrinkDatabase uses to find the row.
                DatabaseRootPath path = JsonConvert.DeserializeObject<DatabaseRootPath>(response.Value.ToString());
                path.ServerId = serverId;

                return path;
            }
            else
            {
                // Thrown with the GetSqlServerRootDirectory step number when the status fails or
                // the value is null.
                throw new ProvisioningException(((int)ServerEnumerations.ServerProcessingSteps.GetSqlServerRootDirectory).ToString());

            }
        }

        public StatusDto IsDatabaseNameAvailable(string databaseName,int serverRoleId, string instanceName)
        {
            // Builds a search for active, non-deleted databases of that role and instance, on page
            // 1 with a page size of 10. The name counts as available when no returned record has
            // exactly that name, compared case-sensitively.
            ImportDatabaseSearchDto searchDto = new ImportDatabaseSearchDto()
            {
                StatusCodeId = ConstLookups.ACTIVE,
                CurrentPage = 1,
                PageSize = 10,
                ServerRoleId = serverRoleId,
                InstanceName = instanceName,
                IsDeleted = false
            };
            StatusDto statusDto = new StatusDto();
            // Starts false, and is set by the name check below.
            statusDto.IsSuccess = false;

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                IEnumerable<DatabaseDto> existingDatabases = databasesRepository.ListAllDatabases(searchDto);
                    
                existingDatabases = Mapper.Map<IEnumerable<DatabaseDto>>(existingDatabases).ToList();
                if (null != existingDatabases)
                {
                    statusDto.IsSuccess = !existingDatabases.Any(m => m.DatabaseName == databaseName);
                    statusDto.Message = statusDto.IsSuccess ? ConstNotificationMessages.DatabaseNameAvailable : String.Format(ConstNotificationMessages.DatabaseNameAlreadyExist, databaseName);
                }
            }
            return statusDto;
        }

        public DatabaseUsersDto ListAllDatabaseUsers(DatabaseUserSearchDto searchDto)
        {
            IEnumerable<DatabaseUserDto> result;
            List<string> lstHeaders;

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                // The rows and headers come from one repository in one scope, and the rows are
                // mapped to DTOs before the scope completes.
                result = databasesRepository.ListAllDatabaseUsers(searchDto);
                lstHeaders = databasesRepository.ListDatabaseUsersHeaders();
                result = Mapper.Map<IEnumerable<DatabaseUserDto>>(result);

                scope.Complete();
            }

            return new DatabaseUsersDto { DatabaseUsers = result.ToList(), Headers = lstHeaders };
        }

        public DatabaseUserDto AddDatabaseUser(DatabaseUserDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                var entity = Mapper.Map<Entities.DatabaseUser>(input);
                databasesRepository.Add(entity);
                databasesRepository.Save();

                // Copied back after Save, so the caller gets the new user's id.
                input.DatabaseUserId = entity.DatabaseUserId;

                scope.Complete();
            }
            return input;
        }

        public DatabaseUserDto GetDatabaseUserDetails(int databaseUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                var databaseUser = databasesRepository.GetDatabaseUser(databaseUserId);
                DatabaseUserDto result = Mapper.Map<DatabaseUserDto>(databaseUser);
                scope.Complete();
                return result;
            }
        }

        public StatusDto UpdateDatabaseUser(DatabaseUserDto input)
        {
            var statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                var db = databasesRepository.GetDatabaseUser(input.DatabaseUserId);

                // Maps the DTO onto the user row that was just loaded, so Save persists the
                // changes to that row.
                Mapper.Map(input, db);

                databasesRepository.Save();

                scope.Complete();
            }

            return statusDto;
        }

        public StatusDto DeleteDatabaseUser(int apiUserId, DatabaseUserDto input)
        {
            var statusDto = new StatusDto();

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                var database = databasesRepository.GetDatabaseUser(input.DatabaseUserId);
                // The same status change as for databases, but keyed with the database user entity
                // id.
                databasesRepository.UpdateEntityStatus(database, ConstEntityStatuses.DatabaseUserEntityId, ConstEntityStatuses.DeletedEntityStatus, apiUserId);
                databasesRepository.Save();

                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = ConstStatusMessages.DeleteDatabaseUserWindowsMessage;
            return statusDto;
        }

        public StatusDto AssignDatabasestoUser(AssignDatabasestoUserDto input)
        {
            var statusDto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());

                foreach (var databaseId in input.DatabaseIds)
                {
                    // Here the user stays fixed and the databases vary. The same triple lookup
                    // adds a mapping only when the store has no row for that role, database and
                    // user.
                    var record = databasesRepository.GetDatabaseUserMapping(input.ServerRoleId, databaseId, input.DatabaseUserId);
                    if (input.Assign == false)
                    {
                        if (record == null)
                            databasesRepository.Add(new Entities.DatabaseUserMapping()
                                {
                                    DatabaseId = databaseId,
                                    UserId = input.DatabaseUserId,
                                    ServerRoleId = input.ServerRoleId
                                });
                    }
                    else
                    {
                        databasesRepository.Delete(record);
                    }
                }

                statusDto.IsSuccess = databasesRepository.Save() > Decimal.Zero ? true : false;

                scope.Complete();
            }

            statusDto.IsSuccess = true;
            statusDto.Message = ConstStatusMessages.AssignDatabaseToUsersWindowsMessage;

            return statusDto;
        }

        public DatabaseUsersDto GetAssignedDatabases(DatabaseUserSearchDto searchDto)
        {
            IEnumerable<DatabaseUserDto> result;
            using (var scope = new UnitOfWorkScope())
            {
                var dbMappingRepository = new DatabaseUserMappingRepository(scope.CreateUnitOfWork());
                result = dbMappingRepository.GetAssignedDatabases(searchDto);
                result = Mapper.Map<IEnumerable<DatabaseUserDto>>(result);
                scope.Complete();
            }

            return new DatabaseUsersDto { DatabaseUsers = result.ToList() };
        }

        public DatabaseUsersDto ListSystemDatabaseUsers(ImportDatabaseSearchDto searchDto)
        {
            var instanceData = CacheHelper.GetCachedServerInstanceDetails(searchDto.ServerInstanceId, searchDto.ServerRoleId);
            IEnumerable<string> instanceDatabaseUsers;

            // As for databases, searchDto.ServerInstanceId is overwritten with the credentials'
            // server id before the comparisons below use it.
            var databasePDto = GetDatabaseCredentials(searchDto.ServerRoleId, instanceData.CompleteInstanceName,
                ConstDatabases.DatabaseEngine, ref searchDto.ServerIp, ref searchDto.ServerInstanceId);

            DatabaseBasePDto databaseBasePDto =
                Mapper.Map<Web.Entities.InstanceDetail, DatabaseBasePDto>(instanceData, databasePDto);


            // Asks the instance, through the provisioning endpoint, for its user names. On a
            // failed status or a null value, this throws with the ListSystemDatabaseUserFailed
            // step number.
            var endpoint = Endpoints.GetProvisioningServersEndpoint(ProvisioningUrlTypes.ListSystemDatabaseUsers);
            var response = endpoint.StartProvisioningProcess(endpoint.ConnectionDetail, databaseBasePDto);

            if (response.Status && response.Value != null)
            {
                var returnSer = JsonConvert.DeserializeObject<List<string>>(response.Value.ToString());
                instanceDatabaseUsers = returnSer;
            }
            else
            {
                throw new ProvisioningException(((int)ServerEnumerations.ServerProcessingSteps.ListSystemDatabaseUserFailed).ToString());

            }

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                IEnumerable<DatabaseUserDto> existingDatabaseUsers = databasesRepository.ListAllDatabaseUsers(searchDto);
                existingDatabaseUsers = Mapper.Map<IEnumerable<DatabaseUserDto>>(existingDatabaseUsers).ToList();

                // The same merge as for databases, matched on the user name: the imported and
                // deleted flags are tied to the instance, while the server name is taken from any
                // instance.
                var finalList =
                    instanceDatabaseUsers.Select(m => new DatabaseUserDto()
                    {
                        DatabaseUserName = m,
                        IsImported =
                            existingDatabaseUsers.Any(
                                db => (db.DatabaseUserName == m) && db.InstanceId == searchDto.ServerInstanceId),
                        IsDeleted =
                            existingDatabaseUsers.Any(
                                db =>
                                    (db.DatabaseUserName == m) && (db.IsDeleted) && db.InstanceId == searchDto.ServerInstanceId),
                        ImportedServerName =
                            existingDatabaseUsers.Where(db => (db.DatabaseUserName == m))
                                             .Select(db => db.ServerName)
                                             .FirstOrDefault()
                    }
                    ).ToList();

                // An export returns every row; otherwise the first PageSize rows are returned.
                // TotalRecords counts every user the instance reported.
                int count = finalList.Count;
                if (searchDto.IsExport.HasValue && searchDto.IsExport.Value)
                    finalList = finalList.Take(count).ToList();
                else
                    finalList = finalList.Take(searchDto.PageSize).ToList();


                scope.Complete();

                return new DatabaseUsersDto()
                {
                    DatabaseUsers = finalList,
                    TotalRecords = count
                };
            };
        }

        public StatusDto IsDatabaseUserNameAvailable(string databaseUserName, int serverRoleId, string instanceName)
        {
            // Searches active, non-deleted users of that role and instance, on page 1 with a page
            // size of 10. An exact, case-sensitive name match makes the name unavailable.
            DatabaseUserSearchDto searchDto = new DatabaseUserSearchDto()
            {
                StatusCodeId = ConstLookups.ACTIVE,
                CurrentPage = 1,
                PageSize = 10,
                ServerRoleId = serverRoleId,
                InstanceName = instanceName,
                IsDeleted = false
            };
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                IEnumerable<DatabaseUserDto> existingDatabases = databasesRepository.ListAllDatabaseUsers(searchDto);

                existingDatabases = Mapper.Map<IEnumerable<DatabaseUserDto>>(existingDatabases).ToList();
                if (null != existingDatabases)
                {
                    statusDto.IsSuccess = !existingDatabases.Any(m => m.DatabaseUserName == databaseUserName);
                    statusDto.Message = statusDto.IsSuccess ? ConstNotificationMessages.DatabaseUserNameAvailable : String.Format(ConstNotificationMessages.DatabaseUserNameAlreadyExist, databaseUserName);
                }
            }
            return statusDto;
        }

        public DatabaseTaskDto AddDatabaseTask(DatabaseTaskDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                // The repository builds the task entity from the DTO. Its id is read after Save
                // and copied back to the caller.
                var entity = databasesRepository.CreateDatabaseTask(input);
                databasesRepository.Save();

                input.DatabaseTaskId = entity.DatabaseTaskId;

                scope.Complete();
            }
            return input;
        }

        public DatabaseTasksDto ListAllDatabaseTasks(DatabaseTaskSearchDto searchDto)
        {
            IEnumerable<DatabaseTaskDto> result;
            List<string> lstHeaders;

            using (var scope = new UnitOfWorkScope())
            {
                var databasesRepository = new DatabasesRepository(scope.CreateUnitOfWork());
                result = databasesRepository.ListAllDatabaseTasks(searchDto);
                // Headers come from the same repository and scope as the task rows.
                lstHeaders = databasesRepository.ListDatabaseTasksHeaders();

                result = Mapper.Map<IEnumerable<DatabaseTaskDto>>(result);
                scope.Complete();
            }

            return new DatabaseTasksDto { DatabaseTasks = result.ToList(), Headers = lstHeaders };
        }

        public StatusDto AddDatabaseRbx(int serverId, int databaseId, string databaseServerName, string provider, string databaseName,
            string databasePath, string adminName, string adminPassword, double maxMdfSize, double maxLdfSize)
        {
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            WinRmInputDto dto = new WinRmInputDto();

            #region Credentials

            // The database server name goes into InstanceName, and the admin login is passed to
            // the script as the user name and password.
            dto.ServerId = serverId;
            dto.InstanceName = databaseServerName;
            dto.DatabaseName = databaseName;
            dto.DatabasePath = databasePath;
            dto.UserName = adminName;
            dto.Password = adminPassword;
            dto.MaxMdfSize = maxMdfSize;
            dto.MaxLdfSize = maxLdfSize;

            #endregion

            // Asks the factory for the SQL manager twice, once to check it and once to use it.
            // With no manager, the script never runs and the result stays unsuccessful.
            if (WinRmRbxManagerFactory.GetManager(EnumServer.ServerRoles.Sql.ToString()) != null)
            {
                #region Add Sql Database

                IWinRmManager dbManager =
                    WinRmRbxManagerFactory.GetManager(EnumServer.ServerRoles.Sql.ToString());

                if (dbManager != null)
                {
                    // Success needs every layer to agree: the WinRM call's Status, a non-null
                    // Output, and both Status and ExecutionOutput.ExecutionStatus true in the JSON
                    // of the first output line. Any false value leaves IsSuccess false.
                    WinRmOutputDto outputDto =
                        dbManager.CallPowerShellScript(WinRmEnums.PowershellScript.AddSqlDatabase, dto);

                    if (outputDto.Status)
                    {
                        if (outputDto.Output != null)
                        {
                            dynamic elements =
                                Newtonsoft.Json.JsonConvert.DeserializeObject<System.Dynamic.ExpandoObject>(outputDto.Output.FirstOrDefault());

                            #region Set Execution Status

                            // Read as dynamic from an ExpandoObject, so these property names are
                            // bound at run time against the script's JSON.
                            bool executionStatus = elements.Status;

                            if (executionStatus)
                            {
                                if (elements.ExecutionOutput.ExecutionStatus)
                                    statusDto.IsSuccess = true;
                            }

                            #endregion
                        }
                    }
                }

                #endregion
            }

            // The message is set whatever the outcome; only IsSuccess tells success from failure.
            statusDto.Message = ConstStatusMessages.DatabaseAdditionMessage;

            return statusDto;
        }

        public StatusDto BackupMasterDatabaseRbx(int serverId, string databaseName, string backupFileName, string targetPath,
            string serverName, string adminName, string adminPassword)
        {
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            WinRmInputDto dto = new WinRmInputDto();

            #region Credentials

            dto.ServerId = serverId;
            // The backup file name travels as SourcePath and the target path as TargetPath.
            // serverName fills both InstanceName and ServerName.
            dto.SourcePath = backupFileName;
            dto.TargetPath = targetPath;
            dto.DatabaseName = databaseName;
            dto.InstanceName = dto.ServerName = serverName;
            dto.UserName = adminName;
            dto.Password = adminPassword;

            #endregion

            if (WinRmRbxManagerFactory.GetManager(EnumServer.ServerRoles.Sql.ToString()) != null)
            {
                #region Backup Sql Database

                IWinRmManager dbManager =
                    WinRmRbxManagerFactory.GetManager(EnumServer.ServerRoles.Sql.ToString());

                if (dbManager != null)
                {
                    WinRmOutputDto outputDto =
                        dbManager.CallPowerShellScript(WinRmEnums.PowershellScript.BackupSqlDatabase, dto);

                    // The same layered check as the add script: the transport status, then output
                    // present, then the script's own Status and ExecutionStatus.
                    if (outputDto.Status)
                    {
                        if (outputDto.Output != null)
                        {
                            dynamic elements =
                                Newtonsoft.Json.JsonConvert.DeserializeObject<System.Dynamic.ExpandoObject>(outputDto.Output.FirstOrDefault());

                            #region Set Execution Status

                            bool executionStatus = elements.Status;

                            if (executionStatus)
                            {
                                if (elements.ExecutionOutput.ExecutionStatus)
                                    statusDto.IsSuccess = true;
                            }

                            #endregion

                        }
                    }
                }

                #endregion
            }

            statusDto.Message = ConstStatusMessages.DatabaseAdditionMessage;

            return statusDto;
        }

        public StatusDto RestoreDatabaseRbx(int serverId, string sourcePath, DatabaseDto dbDetails)
        {
            StatusDto statusDto = new StatusDto();
            statusDto.IsSuccess = false;

            WinRmInputDto dto = new WinRmInputDto();

            #region Credentials

            dto.ServerId = serverId;
            // The task's file is the restore source. The database name, path, server name and
            // admin login all come from dbDetails.
            dto.SourcePath = sourcePath;
            dto.DatabaseName = dbDetails.DatabaseName;
            dto.DatabasePath = dbDetails.DatabasePath;
            dto.InstanceName = dto.ServerName = dbDetails.DatabaseServerName;
            dto.UserName = dbDetails.AdminName;
            dto.Password = dbDetails.AdminPassword;

            #endregion

            if (WinRmRbxManagerFactory.GetManager(EnumServer.ServerRoles.Sql.ToString()) != null)
            {
                #region Restore Sql Database

                IWinRmManager dbManager =
                    WinRmRbxManagerFactory.GetManager(EnumServer.ServerRoles.Sql.ToString());

                if (dbManager != null)
                {
                    WinRmOutputDto outputDto =
                        dbManager.CallPowerShellScript(WinRmEnums.PowershellScript.RestoreSqlDatabase, dto);

                    // Success is set only when the transport status, the presence of output and
                    // both flags in the script's JSON are all true.
                    if (outputDto.Status)
                    {
                        if (outputDto.Output != null)
                        {
                            dynamic elements =
                                Newtonsoft.Json.JsonConvert.DeserializeObject<System.Dynamic.ExpandoObject>(outputDto.Output.FirstOrDefault());

                            #region Set Execution Status

                            bool executionStatus = elements.Status;

                            if (executionStatus)
                            {
                                if (elements.ExecutionOutput.ExecutionStatus)
                                    statusDto.IsSuccess = true;
                            }

                            #endregion

                        }
                    }
                }

                #endregion
            }

            // The message is set whatever the outcome; IsSuccess carries the result.
            statusDto.Message = ConstStatusMessages.DatabaseRestoreMessage;

            return statusDto;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The endpoints transaction set or made before, or the one create makes when there is none.
        /// </summary>
        private IEndpointsTransaction GetProperty(Func<IEndpointsTransaction> create)
        {
            // Assigns inside the ?? expression, so create runs only while _endpoints is null, and
            // the instance it makes is kept for later reads.
            return _endpoints ?? (_endpoints = create());
        }

        private static bool Matches(string value, string search)
        {
            // A null or empty search matches any value. Otherwise the result is true when the
            // value contains the search, ignoring case, with a null value treated as empty. For
            // example, Matches("SalesDb", "sales") is true and Matches(null, "x") is false.
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Shrinks the database of that name that the root path's server holds, on its instance,
        /// in the instance's data folder.
        /// </summary>
        private StatusDto RbxShrinkDatabase(DatabaseRootPath databaseRootPath, string databaseName)
        {
            Database database;
            using (var scope = new UnitOfWorkScope())
            {
                // Finds the non-deleted row with that name on the root path's server. The scope
                // only reads, and it is left without Complete.
                database = scope.Repository<Database>().FirstOrDefault(d => !d.DeleteFlag && d.DatabaseServerId == databaseRootPath.ServerId && d.DatabaseName == databaseName);
            }
            // Passed empty so that GetDatabaseCredentials fills both. serverId then selects the
            // databases endpoint.
            string serverIp = null;
            int serverId = 0;
            // Credentials are looked up by the row's role, instance name and provider. They are
            // then given the database name, and the instance's root path as the database path.
            var credentials = GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
            credentials.DatabaseName = databaseName;
            credentials.DatabasePath = databaseRootPath.RootPath;
            // The endpoint is disposed once the shrink returns, and its IsSucceed and
            // StatusMessage become the returned StatusDto.
            using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
            {
                var shrunk = endpoint.ShrinkDatabase(credentials);
                return new StatusDto { IsSuccess = shrunk.IsSucceed, Message = shrunk.StatusMessage };
            }
        }

        /// <summary>
        /// Runs the pending tasks of that name, each against its database's instance, and records
        /// each one's outcome; true when every one of them succeeded.
        /// </summary>
        private bool RunPendingTasks(string taskName, int apiUserId, Func<DatabaseTask, Database, DatabaseBasePDto, int, StatusDto> run)
        {
            // Starts true and is ANDed with each task's result, so with no pending tasks the
            // method returns true.
            var succeeded = true;
            List<DatabaseTask> tasks;
            using (var scope = new UnitOfWorkScope())
            {
                // Pending tasks of this name are read into a list and the scope is closed before
                // any remote work starts. Each task then runs, and is saved, on its own.
                tasks = scope.Repository<DatabaseTask>().Where(t => t.TaskName == taskName && t.TaskStatus == PendingStatus).ToList();
            }
            foreach (var task in tasks)
            {
                StatusDto result;
                try
                {
                    // Reads the record through GetDatabaseDetails in its own scope, then maps the
                    // DTO back to an entity for the run callback.
                    var database = GetDatabaseDetails(task.DatabaseId).MapTo<Database>();
                    string serverIp = null;
                    int serverId = 0;
                    var credentials = GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
                    result = run(task, database, credentials, serverId);
                    // Source and target server ids are set only when run returned. A thrown
                    // exception leaves them as they were.
                    task.SourceServerId = task.TargetServerId = serverId;
                }
                catch (Exception ex)
                {
                    // A failure in the lookup or the run is logged and turned into a failed
                    // result, so the remaining tasks still run.
                    Log.Error("DatabasesTransaction." + taskName + ": " + ex);
                    result = new StatusDto { IsSuccess = false, Message = ex.Message };
                }
                using (var scope = new UnitOfWorkScope())
                {
                    // Each outcome is saved in a new scope: Completed or Failed, one more retry
                    // counted, the time, and the caller's id as modifier.
                    task.TaskStatus = result.IsSuccess ? CompletedStatus : FailedStatus;
                    task.RetryCount++;
                    task.DateModified = DateTime.Now;
                    task.ModifiedBy = apiUserId;
                    scope.Repository<DatabaseTask>().Update(task);
                    scope.Complete();
                }
                // For tasks that end Completed, Failed and Completed, the method returns false.
                succeeded &= result.IsSuccess;
            }
            return succeeded;
        }

        #endregion
    }
}
