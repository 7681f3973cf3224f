using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The databases, database users, their assignments and the databases' tasks, in the unit of
    /// work the transaction opened. Deleted rows are kept, flagged, and left out of the lists.
    /// </summary>
    public class DatabasesRepository
    {
        private readonly UnitOfWorkScope _unitOfWork;

        /// <summary>
        /// The rows added, changed or removed since the last Save.
        /// </summary>
        private int _changes;

        /// <summary>
        /// How many rows the last list matched before its page was taken.
        /// </summary>
        public int TotalRecords { get; private set; }

        public DatabasesRepository(UnitOfWorkScope unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        #region Databases

        /// <summary>
        /// One page of the databases the search names (owner, website, role, assigned user, names).
        /// </summary>
        public IEnumerable<DatabaseDto> ListAllDatabases(DatabaseSearchDto searchDto)
        {
            // The databases a user is assigned to, when the search names one.
            var assigned = searchDto.DatabaseUserId == 0 ? null
                : new HashSet<int>(_unitOfWork.Repository<DatabaseUserMapping>().Where(m => m.UserId == searchDto.DatabaseUserId).Select(m => m.DatabaseId));
            var databases = _unitOfWork.Repository<Database>().Where(d => !d.DeleteFlag
                    && (searchDto.OwnerId == 0 || d.OwnerId == searchDto.OwnerId)
                    && (searchDto.WebsiteId == 0 || d.WebsiteId == searchDto.WebsiteId)
                    && (searchDto.ServerRoleId == 0 || d.ServerRoleId == searchDto.ServerRoleId)
                    && (assigned == null || assigned.Contains(d.DatabaseId))
                    && Matches(d.DatabaseName, searchDto.DatabaseName) && Matches(d.Provider, searchDto.Provider)
                    && Matches(d.InstanceName, searchDto.InstanceName) && Matches(d.WebsiteName, searchDto.WebsiteName)
                    && Matches(d.OwnerName, searchDto.OwnerName) && Matches(d.ServerName, searchDto.ServerName))
                .OrderByDescending(d => d.DatabaseId);
            return Page(databases, searchDto).Select(ToDto).ToList();
        }

        /// <summary>
        /// One page of the databases of the role's instance, active or deleted as the search says.
        /// </summary>
        public IEnumerable<DatabaseDto> ListAllDatabases(ImportDatabaseSearchDto searchDto)
        {
            var databases = _unitOfWork.Repository<Database>().Where(d => d.DeleteFlag == searchDto.IsDeleted
                    && (searchDto.StatusCodeId != ConstLookups.ACTIVE || !d.DeleteFlag)
                    && (searchDto.ServerRoleId == 0 || d.ServerRoleId == searchDto.ServerRoleId)
                    && (string.IsNullOrEmpty(searchDto.InstanceName) || d.InstanceName == searchDto.InstanceName))
                .OrderByDescending(d => d.DatabaseId);
            return Page(databases, searchDto).Select(ToDto).ToList();
        }

        public List<string> ListDatabaseHeaders()
        {
            return new List<string> { "DatabaseName", "Provider", "InstanceName", "WebsiteName", "OwnerName" };
        }

        /// <summary>
        /// The database of that id, or null when there is none or it is deleted.
        /// </summary>
        public Database GetById(int databaseId)
        {
            return _unitOfWork.Repository<Database>().FirstOrDefault(d => d.DatabaseId == databaseId && !d.DeleteFlag);
        }

        public Database GetDatabaseDetails(int databaseId)
        {
            return GetById(databaseId);
        }

        /// <summary>
        /// The administrator of the role's instance: an SQL Server instance, or a MySQL one when
        /// databaseType is mysql, found by its name (the role's first when no name is given), with
        /// the server that holds it. The passwords come encrypted, as the role keeps its secrets.
        /// </summary>
        public DatabaseBasePDto GetDatabaseCredentials(int serverRoleId, string completeInstanceName, int entityId, string databaseType)
        {
            var role = new ServersTransaction().GetServerRoleDetails(serverRoleId);
            var settings = role.DatabaseRoleSettings ?? new DatabaseServerRole();
            var isMySql = string.Equals(databaseType, "mysql", StringComparison.OrdinalIgnoreCase);
            var instances = isMySql
                ? (settings.MySqlInstances ?? new List<MySqlInstance>()).Select(i => new DatabaseBasePDto { ServerName = i.ServerName, IpAddress = i.IpAddress, Port = i.Port, AdminName = i.AdminName, AdminPassword = i.AdminPassword, DatabasePath = i.InstallPath })
                : (settings.SqlInstances ?? new List<SqlInstance>()).Select(i => new DatabaseBasePDto { ServerName = i.ServerName, IpAddress = i.IpAddress, Port = i.Port, AdminName = i.AdminName, AdminPassword = i.AdminPassword, DatabasePath = i.DatabasePath });
            var databaseBase = instances.FirstOrDefault(i => string.IsNullOrEmpty(completeInstanceName) || string.Equals(i.ServerName, completeInstanceName, StringComparison.OrdinalIgnoreCase))
                               ?? throw new Exception(string.Format(Messages.DatabaseInstanceNotFound, completeInstanceName));
            databaseBase.Provider = isMySql ? "mysql" : "mssql";
            databaseBase.ServerId = role.ServerId;
            databaseBase.ServerIpAddress = string.IsNullOrEmpty(databaseBase.IpAddress) ? role.ServerIp : databaseBase.IpAddress;
            databaseBase.Resource = new List<DatabaseResourcePDto>
            {
                new DatabaseResourcePDto { ResourceName = "ADMIN_NAME", ResourceAttribute = databaseBase.AdminName },
                new DatabaseResourcePDto { ResourceName = "ADMIN_PASSWORD", ResourceAttribute = EncrDecr.Encrypt(databaseBase.AdminPassword) }
            };
            databaseBase.AdminPassword = EncrDecr.Encrypt(databaseBase.AdminPassword);
            return databaseBase;
        }

        #endregion

        #region Database users

        /// <summary>
        /// One page of the database users the search names (owner, role, instance, database, names).
        /// </summary>
        public IEnumerable<DatabaseUserDto> ListAllDatabaseUsers(DatabaseUserSearchDto searchDto)
        {
            // The users assigned to a database, when the search names one.
            var assigned = searchDto.DatabaseId == 0 ? null
                : new HashSet<int>(_unitOfWork.Repository<DatabaseUserMapping>().Where(m => m.DatabaseId == searchDto.DatabaseId).Select(m => m.UserId));
            var users = _unitOfWork.Repository<DatabaseUser>().Where(u => u.DeleteFlag == searchDto.IsDeleted
                    && (searchDto.OwnerId == 0 || u.OwnerId == searchDto.OwnerId)
                    && (searchDto.ServerRoleId == 0 || u.ServerRoleId == searchDto.ServerRoleId)
                    && (assigned == null || assigned.Contains(u.DatabaseUserId))
                    && Matches(u.DatabaseUserName, searchDto.DatabaseUserName) && Matches(u.Provider, searchDto.Provider)
                    && Matches(u.InstanceName, searchDto.InstanceName) && Matches(u.OwnerName, searchDto.OwnerName))
                .OrderByDescending(u => u.DatabaseUserId);
            return Page(users, searchDto).Select(ToDto).ToList();
        }

        /// <summary>
        /// One page of the database users of the role's instance, active or deleted as the search says.
        /// </summary>
        public IEnumerable<DatabaseUserDto> ListAllDatabaseUsers(ImportDatabaseSearchDto searchDto)
        {
            var users = _unitOfWork.Repository<DatabaseUser>().Where(u => u.DeleteFlag == searchDto.IsDeleted
                    && (searchDto.StatusCodeId != ConstLookups.ACTIVE || !u.DeleteFlag)
                    && (searchDto.ServerRoleId == 0 || u.ServerRoleId == searchDto.ServerRoleId)
                    && (string.IsNullOrEmpty(searchDto.InstanceName) || u.InstanceName == searchDto.InstanceName))
                .OrderByDescending(u => u.DatabaseUserId);
            var serverId = searchDto.ServerRoleId == 0 ? 0 : new ServersTransaction().GetServerRoleDetails(searchDto.ServerRoleId)?.ServerId ?? 0;
            return Page(users, searchDto).Select(ToDto).Select(u => { u.InstanceId = serverId; return u; }).ToList();
        }

        public List<string> ListDatabaseUsersHeaders()
        {
            return new List<string> { "DatabaseUserName", "Provider", "InstanceName", "OwnerName" };
        }

        /// <summary>
        /// The database user of that id, or null when there is none or it is deleted.
        /// </summary>
        public DatabaseUser GetDatabaseUser(int databaseUserId)
        {
            return _unitOfWork.Repository<DatabaseUser>().FirstOrDefault(u => u.DatabaseUserId == databaseUserId && !u.DeleteFlag);
        }

        public DatabaseUserMapping GetDatabaseUserMapping(int serverRoleId, int databaseId, int userId)
        {
            return _unitOfWork.Repository<DatabaseUserMapping>().FirstOrDefault(m => m.DatabaseId == databaseId && m.UserId == userId
                && (serverRoleId == 0 || m.ServerRoleId == serverRoleId));
        }

        #endregion

        #region Database tasks

        /// <summary>
        /// Records a task of the database's action history, pending unless it says otherwise.
        /// </summary>
        public DatabaseTask CreateDatabaseTask(DatabaseTaskDto input)
        {
            var entity = input.MapTo<DatabaseTask>();
            entity.DateAdded = entity.DateModified = DateTime.Now;
            entity.TaskStatus = entity.TaskStatus ?? "Pending";
            input.TaskStatus = entity.TaskStatus;
            Add(entity);
            return entity;
        }

        /// <summary>
        /// One page of the database's tasks, newest first.
        /// </summary>
        public IEnumerable<DatabaseTaskDto> ListAllDatabaseTasks(DatabaseTaskSearchDto searchDto)
        {
            var tasks = _unitOfWork.Repository<DatabaseTask>().Where(t => t.DatabaseId == searchDto.DatabaseId)
                .OrderByDescending(t => t.DatabaseTaskId);
            return Page(tasks, searchDto).Select(t => t.MapTo<DatabaseTaskDto>()).ToList();
        }

        public List<string> ListDatabaseTasksHeaders()
        {
            return new List<string> { "TaskName", "TaskStatus", "DatabaseFilePath", "DateAdded" };
        }

        #endregion

        #region Changes

        public void Add<T>(T entity) where T : class, new()
        {
            _unitOfWork.Repository<T>().Insert(entity);
            _changes++;
        }

        public void Delete<T>(T entity) where T : class, new()
        {
            _unitOfWork.Repository<T>().Delete(entity);
            _changes++;
        }

        /// <summary>
        /// Marks the database deleted (or changed) by apiUserId; a deleted one leaves the lists.
        /// </summary>
        public void UpdateEntityStatus(Database database, int entityId, int entityStatus, int apiUserId)
        {
            database.DeleteFlag = entityStatus == ConstEntityStatuses.DeletedEntityStatus;
            database.ModifiedBy = apiUserId;
            _changes++;
        }

        /// <summary>
        /// The same, for the database a DTO reads.
        /// </summary>
        public void UpdateEntityStatus(DatabaseDto database, int entityId, int entityStatus, int apiUserId)
        {
            UpdateEntityStatus(GetById(database.DatabaseId), entityId, entityStatus, apiUserId);
        }

        public void UpdateEntityStatus(DatabaseUser databaseUser, int entityId, int entityStatus, int apiUserId)
        {
            databaseUser.DeleteFlag = entityStatus == ConstEntityStatuses.DeletedEntityStatus;
            databaseUser.ModifiedBy = apiUserId;
            _changes++;
        }

        /// <summary>
        /// Writes the changes of the unit of work; the number of rows added, changed or removed
        /// through this repository since the last Save.
        /// </summary>
        public int Save()
        {
            _unitOfWork.SaveChanges();
            var changes = _changes;
            _changes = 0;
            return changes;
        }

        #endregion

        #region Methods

        private static bool Matches(string value, string search)
        {
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private IEnumerable<T> Page<T>(IEnumerable<T> rows, PaginationDto page)
        {
            TotalRecords = rows.Count();
            var pageSize = page.PageSize > 0 ? page.PageSize : AppSettings.PageSize;
            var current = page.CurrentPage > 0 ? page.CurrentPage : 1;
            return rows.Skip((current - 1) * pageSize).Take(pageSize);
        }

        private DatabaseDto ToDto(Database database)
        {
            var dto = database.MapTo<DatabaseDto>();
            dto.InstanceId = database.DatabaseServerId;
            var userIds = _unitOfWork.Repository<DatabaseUserMapping>().Where(m => m.DatabaseId == database.DatabaseId).Select(m => m.UserId).ToList();
            dto.DatabaseUserList = _unitOfWork.Repository<DatabaseUser>().Where(u => userIds.Contains(u.DatabaseUserId) && !u.DeleteFlag)
                .Select(u => u.DatabaseUserName).OrderBy(n => n).ToList();
            return dto;
        }

        private DatabaseUserDto ToDto(DatabaseUser user)
        {
            var dto = user.MapTo<DatabaseUserDto>();
            var databaseIds = _unitOfWork.Repository<DatabaseUserMapping>().Where(m => m.UserId == user.DatabaseUserId).Select(m => m.DatabaseId).ToList();
            dto.DatabaseList = _unitOfWork.Repository<Database>().Where(d => databaseIds.Contains(d.DatabaseId) && !d.DeleteFlag)
                .Select(d => d.DatabaseName).OrderBy(n => n).ToList();
            return dto;
        }

        #endregion
    }

    /// <summary>
    /// The assignments of database users to databases, read from either side.
    /// </summary>
    public class DatabaseUserMappingRepository
    {
        private readonly DatabasesRepository _databases;

        public DatabaseUserMappingRepository(UnitOfWorkScope unitOfWork)
        {
            _databases = new DatabasesRepository(unitOfWork);
        }

        /// <summary>
        /// The databases the user of searchDto.DatabaseUserId is assigned to.
        /// </summary>
        public IEnumerable<DatabaseDto> GetAssignedDatabaseUsers(DatabaseSearchDto searchDto)
        {
            return _databases.ListAllDatabases(new DatabaseSearchDto { DatabaseUserId = searchDto.DatabaseUserId, OwnerId = searchDto.OwnerId, PageSize = int.MaxValue });
        }

        /// <summary>
        /// The users assigned to the database of searchDto.DatabaseId.
        /// </summary>
        public IEnumerable<DatabaseUserDto> GetAssignedDatabases(DatabaseUserSearchDto searchDto)
        {
            return _databases.ListAllDatabaseUsers(new DatabaseUserSearchDto { DatabaseId = searchDto.DatabaseId, OwnerId = searchDto.OwnerId, PageSize = int.MaxValue });
        }
    }
}
