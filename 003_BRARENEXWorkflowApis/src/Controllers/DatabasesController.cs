/*
 * Serves HTTP endpoints under the databases route for an owner's databases and database users:
 * listing, details, creating, importing, deleting, linking users to databases, testing
 * connections, changing passwords, and queuing backup, shrink and restore tasks. Actions on one
 * database or user first load the stored record, answering 404 when it is missing, then check
 * HasRights on its owner, answering 401 when refused. Changes that must also happen on the
 * database server go through OnInstance. OnInstance resolves the instance's credentials and server
 * id, opens the databases endpoint for that server and runs the work. The stored record is written
 * only after the instance reports success. Links between users and databases are worked out as the
 * difference between the stored links and the names requested, applied login by login through
 * ChangeLogins, then written back in two transaction calls.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;
using System;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every route below is relative to databases; route ids carry a min(1) constraint, so a zero
    /// or negative id matches none of these routes.
    /// </summary>
    [RoutePrefix("databases")]    
    [ValidateRights]
    public class DatabasesController : BaseController
    {
        /// <summary>
        /// Backs HasRights whenever the owner is neither 0 nor the caller.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// Does the storage, quota, credential and task work that the actions delegate to.
        /// </summary>
        private readonly IDatabasesTransaction _databasesTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IWebsitesTransaction _websitesTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        /// <summary>
        /// Read by InstancePosition to find the role's SQL instances.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;
        private readonly IProviderTransaction _providerTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        /// <summary>
        /// Gives the disposable databases endpoint for a server id, opened inside OnInstance.
        /// </summary>
        private readonly IEndpointsTransaction _endpointsTransaction;
        public DatabasesController(IDatabasesTransaction databaseTransaction, IUserPermissionsTransaction userPermTransaction,
            IUserTransaction userTransaction, IWebsitesTransaction websitesTransaction, IEmailHelperTransaction emailHelperTransaction,
            IServersTransaction serversTransaction, IProviderTransaction providerTransaction, ICustomerSettingTransaction customerSettingTransaction,
            IEndpointsTransaction endpointsTransaction
            )
        {
            _endpointsTransaction = endpointsTransaction;
            _databasesTransaction = databaseTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _websitesTransaction = websitesTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _serversTransaction = serversTransaction;
            _providerTransaction = providerTransaction;
            _customerSettingTransaction = customerSettingTransaction;
        }
        /// <summary>
        /// An OwnerId of 0 or below falls back to ConditionalApiUserId, and the resolved id is
        /// written back into searchDto so the transaction filters on it.
        /// </summary>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabases([FromUri] DatabaseSearchDto searchDto)
        {
            // The caller's own databases, or those of the owner it names and has rights over.
            searchDto.OwnerId = searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId;
            // The rights check runs on the resolved owner, so a caller whose ApiUserId is 0 is
            // refused even for its own listing.
            if (!HasRights(searchDto.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListAllDatabases(searchDto));
        }
        /// <summary>
        /// Loads the database user only to learn its owner, then returns the databases linked to
        /// that user; the search carries nothing but DatabaseUserId.
        /// </summary>
        [Route("users/{databaseUserId:int:min(1)}/assigned-databases")]
        [HttpGet]
        public HttpResponseMessage GetUsersAssignedDatabase(int databaseUserId)
        {
            var databaseUser = _databasesTransaction.GetDatabaseUserDetails(databaseUserId);
            // A missing user answers 404 before any rights check.
            if (databaseUser == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(databaseUser.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.GetAssignedDatabaseUsers(new DatabaseSearchDto { DatabaseUserId = databaseUserId }));
        }
        
        /// <summary>
        /// Here the owner falls back to ApiUserId, while the listings fall back to
        /// ConditionalApiUserId.
        /// </summary>
        [ValidateModel]
        [Audit("Databases", "AddDatabase", "", "input.DisplayName")]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddDatabase(DatabaseDto input)
        {
            // After the rights and quota checks the database is made on the role's instance; one the
            // instance refuses is answered 400 with the reason, and is not stored.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            // A failed quota check is returned whole with 400 before anything touches the
            // instance.
            var quota = _databasesTransaction.CheckDatabaseQuota(input.OwnerId, ApiUserId);
            if (!quota.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, quota);
            string serverIp = null;
            int serverId = 0;
            // Resolves the role's instance: its server name, administrator login and default data
            // path come back in credentials, and serverId and serverIp are filled through the ref
            // arguments.
            var credentials = _databasesTransaction.GetDatabaseCredentials(input.ServerRoleId, input.InstanceName, input.Provider, ref serverIp, ref serverId);
            // A null or empty DatabasePath takes the instance's default path.
            input.DatabasePath = string.IsNullOrEmpty(input.DatabasePath) ? credentials.DatabasePath : input.DatabasePath;
            // The database is created on the server picked by serverId, as the instance
            // administrator, with the data and log sizes passed through as sent.
            var created = _databasesTransaction.AddDatabaseRbx(serverId, 0, credentials.ServerName, input.Provider, input.DatabaseName,
                input.DatabasePath, credentials.AdminName, credentials.AdminPassword, input.DataFileSize, input.LogFileSize);
            if (!created.IsSuccess)
            {
                // The server's own message is replaced by the fixed DatabaseNotCreated text before
                // the 400.
                created.Message = Messages.DatabaseNotCreated;
                return Request.CreateResponse(HttpStatusCode.BadRequest, created);
            }
            // The stored row gets the resolved server id and the server name from the credentials,
            // in place of the instance name the caller sent.
            input.DatabaseServerId = serverId;
            input.InstanceName = credentials.ServerName;
            var database = _databasesTransaction.AddDatabase(input);
            // The stored result is marked successful and carries the server's message from the
            // create step.
            database.IsSuccess = true;
            database.Message = created.Message;
            return Request.CreateResponse(HttpStatusCode.Created, database);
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
            // Adds the sorted names of the users linked to the database; a database with no links
            // gets an empty list.
            database.DatabaseUserList = AssignedUsers(databaseId).Select(u => u.DatabaseUserName).OrderBy(n => n).ToList();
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
            // The route id and the stored owner and CResourceId overwrite whatever the body held,
            // so an update cannot move the database to another owner or resource; the stored
            // record is passed along as well.
            input.DatabaseId = databaseId;
            input.OwnerId = database.OwnerId;
            input.CResourceId = database.CResourceId;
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
            // Dropped on its instance first; one the instance does not drop stays.
            var dropped = OnInstance(database.ServerRoleId, database.InstanceName, database.Provider, (endpoint, credentials) =>
            {
                // The shared credentials object gets the database name before the endpoint's
                // DeleteDatabase.
                credentials.DatabaseName = database.DatabaseName;
                return endpoint.DeleteDatabase(credentials);
            });
            if (!dropped.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, dropped);
            // Reached only after the drop on the instance succeeded; if the stored delete then
            // fails, the answer is 400 although the database is already gone from the instance.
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
            // The users named (the owner's users of the database's instance) become its users: each
            // new one is given the database on the instance, each one not named any more loses it.
            input.DatabaseId = databaseId;
            input.ServerRoleId = database.ServerRoleId;
            // PageSize int.MaxValue asks for every user of the owner on this instance in one page;
            // only these users can be named.
            var users = _databasesTransaction.ListAllDatabaseUsers(new DatabaseUserSearchDto { OwnerId = database.OwnerId, ServerRoleId = database.ServerRoleId, InstanceName = database.InstanceName, PageSize = int.MaxValue }).DatabaseUsers;
            // Ids of the users stored as linked to the database now.
            var assigned = AssignedUsers(databaseId).Select(u => u.DatabaseUserId).ToList();
            // Names are matched ignoring case, and names with no matching user are dropped without
            // error. A null list counts as empty, which unlinks every user.
            var named = users.Where(u => (input.DatabaseUserList ?? new List<string>()).Contains(u.DatabaseUserName, StringComparer.OrdinalIgnoreCase)).ToList();
            // Only users whose named state differs from their linked state are sent: named but
            // unlinked ones are added, linked but unnamed ones removed. Example: linked U1 and U2,
            // named U2 and U3 gives remove U1 and add U3, with U2 untouched.
            var given = OnInstance(database.ServerRoleId, database.InstanceName, database.Provider, (endpoint, credentials) =>
                ChangeLogins(endpoint, credentials, users.Where(u => named.Contains(u) != assigned.Contains(u.DatabaseUserId)), u => database.DatabaseName, u => u.DatabaseUserName, named.Contains));
            // On an instance failure nothing is stored, but logins changed before the failing one
            // stay changed.
            if (!given.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, given);
            // The store is updated in two calls. The first sends the newly named ids with Assign
            // false, and its status becomes the answer. The second sends the ids no longer named
            // with Assign true, and its result is not checked. In the example above these are U3,
            // then U1.
            input.UserIds = named.Select(u => u.DatabaseUserId).Where(id => !assigned.Contains(id)).ToList();
            input.Assign = false;
            var status = _databasesTransaction.AssignUsersToDatabase(input);
            input.UserIds = assigned.Where(id => !named.Any(u => u.DatabaseUserId == id)).ToList();
            input.Assign = true;
            _databasesTransaction.AssignUsersToDatabase(input);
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
            // Only the server id, IP, server name and port come from the instance; the
            // administrator fields below carry the user name and password from the body instead.
            string serverIp = null;
            int serverId = 0;
            var instance = _databasesTransaction.GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
            // Answered 200 whatever CheckConnectivity finds; the outcome is in the body.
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
            // The owner is resolved only for the rights check; searchDto.OwnerId stays as sent.
            if (!HasRights(searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            searchDto.EnsureValidRange();
            // The transaction gets the instance as its position in the role from 1, or 0 when
            // unnamed or unknown.
            searchDto.ServerInstanceId = InstancePosition(searchDto.ServerRoleId, searchDto.InstanceName);
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListSystemDatabases(searchDto));
        }
        [ValidateModel]
        [Audit("Databases", "ImportDatabase", "", "input.DisplayName")]        
        [HttpPost]
        [Route("import")]
        public HttpResponseMessage ImportDatabase(ImportDatabaseDto input)
        {
            // The databases named that the instance holds are stored; success returns 201 with
            // their ids (none held fails the import).
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            // A null DatabaseNames becomes a one-item list holding DatabaseName; an empty list is
            // kept as it is.
            input.DatabaseNames = input.DatabaseNames ?? new List<string> { input.DatabaseName };
            input.ServerInstanceId = InstancePosition(input.ServerRoleId, input.InstanceName);
            var imported = _databasesTransaction.ImportDatabase(input);
            // IsSuccess is set to true whatever the transaction returned. DatabaseId is the first
            // imported id, or the default value when DatabaseIds is empty.
            imported.IsSuccess = true;
            imported.DatabaseId = imported.DatabaseIds.FirstOrDefault();
            return Request.CreateResponse(HttpStatusCode.Created, imported);
        }
        /*Database Users*/
        [ValidateModel]
        [Route("users")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabaseUsers([FromUri] DatabaseUserSearchDto searchDto)
        {
            // Same owner fallback and write-back as ListAllDatabases.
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
            // Returns the users linked to the database; the search carries nothing but DatabaseId.
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.GetAssignedDatabases(new DatabaseUserSearchDto { DatabaseId = databaseId }));
        }        

        [ValidateModel]
        [Audit("Databases", "AddDatabase", "", "input.DisplayName")]        
        [HttpPost]
        [Route("users")]
        public HttpResponseMessage AddDatabaseUser(DatabaseUserDto input)
        {
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The login is made on the role's instance first; then the databases named are assigned.
            DatabaseBasePDto instance = null;
            // The lambda keeps the credentials object so the instance's server name can be stored
            // afterwards; a success from OnInstance means the lambda ran, so instance is set by
            // then.
            var created = OnInstance(input.ServerRoleId, input.InstanceName, input.Provider, (endpoint, credentials) =>
            {
                instance = credentials;
                // Login name and password are placed on the shared credentials before CreateLogin.
                credentials.DatabaseUserName = input.DatabaseUserName;
                credentials.DatabaseUserPassword = input.Password;
                return endpoint.CreateLogin(credentials);
            });
            if (!created.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, created);
            // The user is stored under the server name resolved for the instance, not the name
            // sent.
            input.InstanceName = instance.ServerName;
            var databaseUser = _databasesTransaction.AddDatabaseUser(input);
            // Databases are linked only when a non-empty list is sent. The user is read back so
            // AssignDatabases sees its stored id, owner, role and instance. Its status is not
            // checked, and the answer is 201 with IsSuccess true either way.
            if (input.DatabaseList != null && input.DatabaseList.Count > 0)
            {
                AssignDatabases(_databasesTransaction.GetDatabaseUserDetails(databaseUser.DatabaseUserId), new AssignDatabasestoUserDto { DatabaseList = input.DatabaseList });
            }
            databaseUser.IsSuccess = true;
            return Request.CreateResponse(HttpStatusCode.Created, databaseUser);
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
            // Adds the sorted names of the databases linked to the user.
            databaseUser.DatabaseList = AssignedDatabases(databaseUserId).Select(d => d.DatabaseName).OrderBy(n => n).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, databaseUser);
        }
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
            // The password is changed on the user's instance.
            databaseUser.Password = input.Password;
            // The new password is already on the loaded record, but that record is written back
            // only when the instance change succeeds.
            var changed = OnInstance(databaseUser.ServerRoleId, databaseUser.InstanceName, databaseUser.Provider, (endpoint, credentials) =>
            {
                credentials.DatabaseUserName = databaseUser.DatabaseUserName;
                credentials.DatabaseUserPassword = input.Password;
                return endpoint.ChangeUserPassword(credentials);
            });
            if (!changed.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, changed);
            // The update's own status is overridden with IsSuccess true and the fixed
            // DatabaseUserPasswordChanged message.
            var status = _databasesTransaction.UpdateDatabaseUser(databaseUser);
            status.IsSuccess = true;
            status.Message = Messages.DatabaseUserPasswordChanged;
            return Request.CreateResponse(HttpStatusCode.OK, status);
        }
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
            // Dropped on its instance first.
            var dropped = OnInstance(databaseUser.ServerRoleId, databaseUser.InstanceName, databaseUser.Provider, (endpoint, credentials) =>
            {
                credentials.DatabaseUserName = databaseUser.DatabaseUserName;
                return endpoint.DeleteLogin(credentials);
            });
            if (!dropped.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, dropped);
            // Runs only after the login is dropped on the instance; this status alone decides
            // between 200 and 400.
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
            // AssignDatabases does both the instance changes and the storage; a failure from
            // either comes back as 400.
            var status = AssignDatabases(databaseUser, input);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        [ValidateModel]
        [Route("users/system")]
        [HttpGet]
        public HttpResponseMessage ListSystemDatabaseUsers([FromUri] ImportDatabaseSearchDto searchDto)
        {
            // Same rights check and instance position as ListSystemDatabases, here for logins
            // instead of databases.
            if (!HasRights(searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            searchDto.EnsureValidRange();
            searchDto.ServerInstanceId = InstancePosition(searchDto.ServerRoleId, searchDto.InstanceName);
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
            // A null searchDto is replaced by an empty one, and the route's databaseId always
            // overrides any DatabaseId from the query.
            searchDto = searchDto ?? new DatabaseTaskSearchDto();
            searchDto.DatabaseId = databaseId;
            return Request.CreateResponse(HttpStatusCode.OK, _databasesTransaction.ListAllDatabaseTasks(searchDto));
        }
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
            // The file name is the database name, an underscore, the server's local time as
            // fourteen digits from year down to second, and .bak.
            var task = _databasesTransaction.AddDatabaseTask(new DatabaseTaskDto
            {
                DatabaseId = databaseId,
                TaskName = "Backup",
                DatabaseFilePath = database.DatabaseName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak",
                AddedBy = ApiUserId
            });
            // The task is added before BackupDatabase runs; that call is given only the caller's
            // id, not the database.
            var status = _databasesTransaction.BackupDatabase(ApiUserId);
            // The answer is an anonymous object with the run's success and message plus the file
            // path of the stored task.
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
            // Unlike backup and restore, no task is added first; the task details and the loaded
            // database go straight to ShrinkDatabase.
            var status = _databasesTransaction.ShrinkDatabase(new DatabaseTaskDto { DatabaseId = databaseId, AddedBy = ApiUserId }, database);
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
            // The file path is BrowsePath as sent. The task is added before RestoreDatabase, which
            // is given only the caller's id.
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
            // A caller id of 0 is always refused. An owner id of 0 passes, and so does the
            // caller's own id. Any other owner goes to ValidateRights with ConditionalApiUserId.
            // Example: ApiUserId 7 with owner 7 passes without asking the permissions transaction.
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        /// <summary>
        /// The position (from 1) of the SQL Server instance of that name in the role; 0 (the
        /// role's first) when none is named or the role has none of that name.
        /// </summary>
        private int InstancePosition(int serverRoleId, string instanceName)
        {
            // A missing role, missing settings or missing instance list all give an empty list,
            // and so a result of 0.
            var instances = _serversTransaction.GetServerRoleDetails(serverRoleId)?.DatabaseRoleSettings?.SqlInstances ?? new List<Models.ServerRoles.SqlInstance>();
            // FindIndex compares names ignoring case and returns -1 when none matches, so adding 1
            // gives 0. With instances A and B, the name b sits at index 1 and gives position 2.
            return instances.FindIndex(i => string.Equals(i.ServerName, instanceName, StringComparison.OrdinalIgnoreCase)) + 1;
        }

        /// <summary>
        /// The users linked to one database, read through GetAssignedDatabases with only DatabaseId
        /// set; used by the detail view and by AssignUserstoDatabase.
        /// </summary>
        private IList<DatabaseUserDto> AssignedUsers(int databaseId)
        {
            return _databasesTransaction.GetAssignedDatabases(new DatabaseUserSearchDto { DatabaseId = databaseId }).DatabaseUsers;
        }

        /// <summary>
        /// The databases linked to one database user, read through GetAssignedDatabaseUsers with
        /// only DatabaseUserId set.
        /// </summary>
        private IList<DatabaseDto> AssignedDatabases(int databaseUserId)
        {
            return _databasesTransaction.GetAssignedDatabaseUsers(new DatabaseSearchDto { DatabaseUserId = databaseUserId }).Databases;
        }

        /// <summary>
        /// The databases named (the owner's databases of the user's instance) become the user's:
        /// the user is given each new one on the instance and loses each one not named any more.
        /// </summary>
        private StatusDto AssignDatabases(DatabaseUserDto databaseUser, AssignDatabasestoUserDto input)
        {
            // The target user's id and role overwrite whatever the body held.
            input.DatabaseUserId = databaseUser.DatabaseUserId;
            input.ServerRoleId = databaseUser.ServerRoleId;
            // Every database of the owner on the user's instance, in one page; names outside this
            // set are ignored.
            var databases = _databasesTransaction.ListAllDatabases(new DatabaseSearchDto { OwnerId = databaseUser.OwnerId, ServerRoleId = databaseUser.ServerRoleId, InstanceName = databaseUser.InstanceName, PageSize = int.MaxValue }).Databases;
            var assigned = AssignedDatabases(databaseUser.DatabaseUserId).Select(d => d.DatabaseId).ToList();
            // Names are matched ignoring case; a null list counts as empty, so every linked
            // database is taken back.
            var named = databases.Where(d => (input.DatabaseList ?? new List<string>()).Contains(d.DatabaseName, StringComparer.OrdinalIgnoreCase)).ToList();
            // Only databases whose named and linked states differ reach ChangeLogins, each paired
            // with this user's login name.
            var given = OnInstance(databaseUser.ServerRoleId, databaseUser.InstanceName, databaseUser.Provider, (endpoint, credentials) =>
                ChangeLogins(endpoint, credentials, databases.Where(d => named.Contains(d) != assigned.Contains(d.DatabaseId)), d => d.DatabaseName, d => databaseUser.DatabaseUserName, named.Contains));
            // An instance failure returns before anything is stored, and instance changes made
            // before it stay in place.
            if (!given.IsSuccess)
                return given;
            // Same two-step store as AssignUserstoDatabase. New ids go first with Assign false,
            // and that status is returned. Dropped ids follow with Assign true, and that result is
            // not checked.
            input.DatabaseIds = named.Select(d => d.DatabaseId).Where(id => !assigned.Contains(id)).ToList();
            input.Assign = false;
            var status = _databasesTransaction.AssignDatabasestoUser(input);
            input.DatabaseIds = assigned.Where(id => !named.Any(d => d.DatabaseId == id)).ToList();
            input.Assign = true;
            _databasesTransaction.AssignDatabasestoUser(input);
            return status;
        }

        /// <summary>
        /// Gives each login its database on the instance (add true) or takes it back; the first
        /// refusal ends it.
        /// </summary>
        private static StatusPDto ChangeLogins<T>(IDatabasesEndpoint endpoint, DatabaseBasePDto credentials, IEnumerable<T> changes,
            Func<T, string> databaseName, Func<T, string> userName, Func<T, bool> add)
        {
            // The one credentials object is overwritten on every pass, so each endpoint call sees
            // only the current database and login.
            foreach (var change in changes)
            {
                credentials.DatabaseName = databaseName(change);
                credentials.DatabaseUserName = userName(change);
                // The add delegate picks the direction for each item.
                var changed = add(change) ? endpoint.AddLoginToDatabase(credentials) : endpoint.RemoveLoginFromDatabase(credentials);
                // Changes made before a refusal are not undone.
                if (!changed.IsSucceed)
                    return changed;
            }
            // An empty set of changes succeeds without any endpoint call.
            return new StatusPDto { IsSucceed = true };
        }

        /// <summary>
        /// Runs work on the databases endpoint of the server that holds the role's instance, with
        /// the instance's administrator.
        /// </summary>
        private StatusDto OnInstance(int serverRoleId, string instanceName, string provider, Func<IDatabasesEndpoint, DatabaseBasePDto, StatusPDto> work)
        {
            string serverIp = null;
            int serverId = 0;
            // The credentials returned here are the same object handed to work, so work can set
            // fields on it and callers can keep it.
            var credentials = _databasesTransaction.GetDatabaseCredentials(serverRoleId, instanceName, provider, ref serverIp, ref serverId);
            // The endpoint is disposed when work returns or throws.
            using (var endpoint = _endpointsTransaction.GetDatabasesEndpoint(serverId))
            {
                var result = work(endpoint, credentials);
                // IsSucceed and StatusMessage are copied into the controller's StatusDto.
                return new StatusDto { IsSuccess = result.IsSucceed, Message = result.StatusMessage };
            }
        }
    }
}
