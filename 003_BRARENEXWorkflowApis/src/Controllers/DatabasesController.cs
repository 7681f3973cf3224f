using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;
using System;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Routes under "databases" handle both databases and database users. Every id segment carries
    /// a min(1) constraint, so zero or negative ids never reach an action and the request gets no
    /// route match.
    /// </summary>
    [RoutePrefix("databases")]    
    [ValidateRights]
    public class DatabasesController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IDatabasesTransaction _databasesTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IWebsitesTransaction _websitesTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IProviderTransaction _providerTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        public DatabasesController(IDatabasesTransaction databaseTransaction, IUserPermissionsTransaction userPermTransaction,
            IUserTransaction userTransaction, IWebsitesTransaction websitesTransaction, IEmailHelperTransaction emailHelperTransaction,
            IServersTransaction serversTransaction, IProviderTransaction providerTransaction, ICustomerSettingTransaction customerSettingTransaction
            )
        {
            _databasesTransaction = databaseTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _websitesTransaction = websitesTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _serversTransaction = serversTransaction;
            _providerTransaction = providerTransaction;
            _customerSettingTransaction = customerSettingTransaction;
        }
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabases([FromUri] DatabaseSearchDto searchDto)
        {
            // The caller's own databases, or those of the owner it names and has rights over.
            searchDto.OwnerId = searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId;
            if (!HasRights(searchDto.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListAllDatabases(searchDto));
        }
        [Route("users/{databaseUserId:int:min(1)}/assigned-databases")]
        [HttpGet]
        public HttpResponseMessage GetUsersAssignedDatabase(int databaseUserId)
        {
            var databaseUser = _databasesTransaction.GetDatabaseUserDetails(databaseUserId);
            if (databaseUser == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(databaseUser.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.GetAssignedDatabaseUsers(new DatabaseSearchDto { DatabaseUserId = databaseUserId }));
        }
        
        [ValidateModel]
        [Audit("Databases", "AddDatabase", "", "input.DisplayName")]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddDatabase(DatabaseDto input)
        {
            // A database the owner's plans leave no room for, or that the instance refuses, is
            // answered 400 with the reason (and the quota report).
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            var database = _databasesTransaction.AddDatabase(input);
            return Request.CreateResponse(database.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, database);
        }        
        [Route("{databaseId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetDatabaseDetail(int databaseId)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, database);
        }
        [ValidateModel]
        [Audit("Database", "UpdateDatabase", "input.DatabaseId", "")]
        [HttpPut]
        [Route("{databaseId:int:min(1)}")]
        public HttpResponseMessage UpdateDatabase(int databaseId, UpdateDatabaseDto input)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.DatabaseId = databaseId;
            input.ApiUserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.UpdateDatabase(input, database));
        }
        [Audit("Database", "DeleteDatabase", "databaseId", "")]        
        [Route("{databaseId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteDatabase(int databaseId)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var status = _databasesTransaction.DeleteDatabase(ApiUserId, database);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        [ValidateModel]
        [Audit("Database", "AssignUserstoDatabase", "input.DatabaseId", "")]        
        [HttpPut]
        [Route("{databaseId:int:min(1)}/assign")]        
        public HttpResponseMessage AssignUserstoDatabase(int databaseId, AssignUserstoDatabaseDto input)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.DatabaseId = databaseId;
            var status = _databasesTransaction.AssignUsersToDatabase(input);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        [ValidateModel]
        [Audit("Databases", "TestDatabaseConnectivity", "", "input.DisplayName")]        
        [HttpPost]
        [Route("{databaseId:int:min(1)}/connectivity")]
        public HttpResponseMessage TestDatabaseConnectivity(int databaseId, DatabaseConnectivityDto input)
        {
            // Connects to the database as the database user given, on the database's instance.
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            string serverIp = null;
            int serverId = 0;
            var instance = _databasesTransaction.GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.CheckConnectivity(new DatabaseBaseDto
            {
                ServerId = serverId,
                Provider = database.Provider,
                ServerName = instance.ServerName,
                IpAddress = serverIp,
                Port = instance.Port,
                DatabaseName = database.DatabaseName,
                AdminName = input.DatabaseUserName,
                AdminPassword = input.DatabaseUserPassword
            }));
        }
        [ValidateModel]
        [Route("system")]
        [HttpGet]
        public HttpResponseMessage ListSystemDatabases([FromUri] ImportDatabaseSearchDto searchDto)
        {
            if (!HasRights(searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListSystemDatabases(searchDto));
        }
        [ValidateModel]
        [Audit("Databases", "ImportDatabase", "", "input.DisplayName")]        
        [HttpPost]
        [Route("import")]
        public HttpResponseMessage ImportDatabase(ImportDatabaseDto input)
        {
            // A database the instance holds is stored for the owner given; success returns 201
            // with the imported database.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            var imported = _databasesTransaction.ImportDatabase(input);
            return Request.CreateResponse(imported.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, imported);
        }
        /*Database Users*/
        [ValidateModel]
        [Route("users")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabaseUsers([FromUri] DatabaseUserSearchDto searchDto)
        {
            searchDto.OwnerId = searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId;
            if (!HasRights(searchDto.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListAllDatabaseUsers(searchDto));
        }

        [Route("{databaseId:int:min(1)}/users/assigned-users")]
        [HttpGet]
        public HttpResponseMessage GetDatabasesAssignedUser(int databaseId)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.GetAssignedDatabases(new DatabaseUserSearchDto { DatabaseId = databaseId }));
        }        

        /// <summary>
        /// This audit entry reuses the "AddDatabase" action name, so user creation is logged under
        /// the same action as database creation.
        /// </summary>
        [ValidateModel]
        [Audit("Databases", "AddDatabase", "", "input.DisplayName")]        
        [HttpPost]
        [Route("users")]
        public HttpResponseMessage AddDatabaseUser(DatabaseUserDto input)
        {
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var databaseUser = _databasesTransaction.AddDatabaseUser(input);
            return Request.CreateResponse(databaseUser.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, databaseUser);
        }       
        [Route("users/{databaseUserId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetDatabaseUserDetail(int databaseUserId)
        {
            var databaseUser = _databasesTransaction.GetDatabaseUserDetails(databaseUserId);
            if (databaseUser == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(databaseUser.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, databaseUser);
        }
        /// <summary>
        /// This audit entry uses the "UpdateDatabase" action and reads input.DatabaseId, although
        /// the route identifies a database user.
        /// </summary>
        [ValidateModel]
        [Audit("Database", "UpdateDatabase", "input.DatabaseId", "")]
        [HttpPut]
        [Route("users/{databaseUserId:int:min(1)}/change-password")]
        public HttpResponseMessage ChangePassword(int databaseUserId, UpdateDatabaseUserDto input)
        {
            var databaseUser = _databasesTransaction.GetDatabaseUserDetails(databaseUserId);
            if (databaseUser == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(databaseUser.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            databaseUser.Password = input.Password;
            var status = _databasesTransaction.UpdateDatabaseUser(databaseUser);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        /// <summary>
        /// This audit entry records a user deletion under the "DeleteDatabase" action, keyed by
        /// databaseUserId.
        /// </summary>
        [Audit("Database", "DeleteDatabase", "databaseUserId", "")]        
        [Route("users/{databaseUserId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteDatabaseUser(int databaseUserId)
        {
            var databaseUser = _databasesTransaction.GetDatabaseUserDetails(databaseUserId);
            if (databaseUser == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(databaseUser.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var status = _databasesTransaction.DeleteDatabaseUser(ApiUserId, databaseUser);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        [ValidateModel]
        [Audit("Database", "AssignDatabasestoUser", "input.databaseUserId", "")]        
        [HttpPut]
        [Route("users/{databaseUserId:int:min(1)}/assign")]        
        public HttpResponseMessage AssignDatabasestoUser(int databaseUserId, AssignDatabasestoUserDto input)
        {
            var databaseUser = _databasesTransaction.GetDatabaseUserDetails(databaseUserId);
            if (databaseUser == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(databaseUser.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.DatabaseUserId = databaseUserId;
            var status = _databasesTransaction.AssignDatabasestoUser(input);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        [ValidateModel]
        [Route("users/system")]
        [HttpGet]
        public HttpResponseMessage ListSystemDatabaseUsers([FromUri] ImportDatabaseSearchDto searchDto)
        {
            if (!HasRights(searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListSystemDatabaseUsers(searchDto));
        }
        [ValidateModel]
        [Route("{databaseId:int:min(1)}/action-history")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabaseTasks(int databaseId, [FromUri] DatabaseTaskSearchDto searchDto)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            searchDto = searchDto ?? new DatabaseTaskSearchDto();
            searchDto.DatabaseId = databaseId;
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListAllDatabaseTasks(searchDto));
        }
        /// <summary>
        /// Backup, shrink and restore log the route's databaseId as the audit display value and
        /// leave the id argument empty.
        /// </summary>
        [ValidateModel]
        [Audit("Databases", "BackupDatabase", "", "databaseId")]
        [HttpPost]
        [Route("{databaseId:int:min(1)}/backup")]
        public HttpResponseMessage BackupDatabase(int databaseId)
        {
            // The backup joins the database's action history and the waiting backups run at once;
            // the file is named after the database and the time.
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var task = _databasesTransaction.AddDatabaseTask(new DatabaseTaskDto
            {
                DatabaseId = databaseId,
                TaskName = "Backup",
                DatabaseFilePath = database.DatabaseName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak",
                AddedBy = ApiUserId
            });
            var status = _databasesTransaction.BackupDatabase(ApiUserId);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, new { status.IsSuccess, status.Message, task.DatabaseFilePath });
        }
        [ValidateModel]
        [Audit("Databases", "ShrinkDatabase", "", "databaseId")]
        [HttpPost]
        [Route("{databaseId:int:min(1)}/shrink")]
        public HttpResponseMessage ShrinkDatabase(int databaseId)
        {
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var status = _databasesTransaction.ShrinkDatabase(new DatabaseTaskDto { AddedBy = ApiUserId }, database);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        [ValidateModel]
        [Audit("Databases", "RestoreDatabase", "", "databaseId")]
        [HttpPost]
        [Route("{databaseId:int:min(1)}/restore")]
        public HttpResponseMessage RestoreDatabase(int databaseId, RestoreDatabaseDto input)
        {
            // The restore (from the backup file given) joins the action history and runs at once.
            var database = _databasesTransaction.GetDatabaseDetails(databaseId);
            if (database == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(database.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            _databasesTransaction.AddDatabaseTask(new DatabaseTaskDto
            {
                DatabaseId = databaseId,
                TaskName = "Restore",
                DatabaseFilePath = input.BrowsePath,
                AddedBy = ApiUserId
            });
            var status = _databasesTransaction.RestoreDatabase(ApiUserId);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        /// <summary>
        /// Whether the caller may work on the owner's databases: its own, or those of a user it has
        /// rights over (the host, or the user's reseller).
        /// </summary>
        private bool HasRights(int ownerId)
        {
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }
    }
}
