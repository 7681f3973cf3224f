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
            return null;
        }
        [Route("users/{databaseUserId:int:min(1)}/assigned-databases")]
        [HttpGet]
        public HttpResponseMessage GetUsersAssignedDatabase(int databaseUserId)
        {
            return null;
        }
        
        [ValidateModel]
        [Audit("Databases", "AddDatabase", "", "input.DisplayName")]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddDatabase(DatabaseDto input)
        {
            return null;
        }        
        [Route("{databaseId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetDatabaseDetail(int databaseId)
        {
            return null;
        }
        [ValidateModel]
        [Audit("Database", "UpdateDatabase", "input.DatabaseId", "")]
        [HttpPut]
        [Route("{databaseId:int:min(1)}")]
        public HttpResponseMessage UpdateDatabase(int databaseId, UpdateDatabaseDto input)
        {
            return null;
        }
        [Audit("Database", "DeleteDatabase", "databaseId", "")]        
        [Route("{databaseId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteDatabase(int databaseId)
        {
            return null;
        }
        [ValidateModel]
        [Audit("Database", "AssignUserstoDatabase", "input.DatabaseId", "")]        
        [HttpPut]
        [Route("{databaseId:int:min(1)}/assign")]        
        public HttpResponseMessage AssignUserstoDatabase(int databaseId, AssignUserstoDatabaseDto input)
        {
            return null;
        }
        [ValidateModel]
        [Audit("Databases", "TestDatabaseConnectivity", "", "input.DisplayName")]        
        [HttpPost]
        [Route("{databaseId:int:min(1)}/connectivity")]
        public HttpResponseMessage TestDatabaseConnectivity(int databaseId, DatabaseConnectivityDto input)
        {
            return null;
        }
        [ValidateModel]
        [Route("system")]
        [HttpGet]
        public HttpResponseMessage ListSystemDatabases([FromUri] ImportDatabaseSearchDto searchDto)
        {
            return null;
        }
        [ValidateModel]
        [Audit("Databases", "ImportDatabase", "", "input.DisplayName")]        
        [HttpPost]
        [Route("import")]
        public HttpResponseMessage ImportDatabase(ImportDatabaseDto input)
        {
            // Windows is the default platform. It stays in effect when no provider id is given and
            // the name is empty or matches no provider.
            var isWindow = true;
            // A non-zero ProviderId takes precedence, and ProviderName is then ignored even if it
            // is set.
            if (input.ProviderId != 0)
            {
                // Platform is lower-cased before comparing, so "Windows" or "WINDOWS" both select
                // the Windows check. Any other value, such as "linux", selects the Linux check.
                isWindow = _providerTransaction.GetDetails(input.ProviderId).Platform.ToLower() == "windows";
            }
            else
            {
                // An empty name skips the lookup entirely. A null name still reaches the lookup,
                // but string.Equals with a null argument returns false, so nothing matches and the
                // default holds.
                if (input.ProviderName != "")
                {
                    // The name match ignores case, and the first match in GetAll order wins if
                    // several providers share a name.
                    var provider = _providerTransaction.GetAll().FirstOrDefault(provider1 => provider1.Name.Equals(input.ProviderName,StringComparison.OrdinalIgnoreCase));
                    // A name that matches no provider leaves isWindow true, so the server is
                    // checked as a Windows server.
                    if (provider != null) isWindow = provider.Platform.ToLower() == "windows";
                }
            }
            // The server check is keyed by ServerId and ApiSecurityGroupId. SecurityGroupId is
            // used only by the website scan below.
            var isSuccess = isWindow ? _serversTransaction.CheckWindowServer(input.ServerId, input.ApiSecurityGroupId) : _serversTransaction.CheckLinuxServer(input.ServerId, input.ApiSecurityGroupId);
            // A failed check stops the request before anything is imported or scanned. The caller
            // receives 404 with the invalid-server message rather than a 400.
            if (!isSuccess)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, ValidationMessages.InvalidServer);
            // Databases are imported before websites are scanned on the same server. If the import
            // throws, the scan does not run and no 201 is returned.
            _databasesTransaction.ImportDatabases(input);
            // The scan passes a null model and is limited to the imported server's id. It runs
            // with both the security group and the API security group from the same input.
            _websitesTransaction.ScanWebsites(input.SecurityGroupId, input.ApiSecurityGroupId, model:null, serverId:input.ServerId);
            // Success returns 201 with a message body, not the created databases.
            return Request.CreateResponse(HttpStatusCode.Created, ValidationMessages.Created);
        }
        /*Database Users*/
        [ValidateModel]
        [Route("users")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabaseUsers([FromUri] DatabaseUserSearchDto searchDto)
        {
            return null;
        }

        [Route("{databaseId:int:min(1)}/users/assigned-users")]
        [HttpGet]
        public HttpResponseMessage GetDatabasesAssignedUser(int databaseId)
        {
            return null;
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
            return null;
        }       
        [Route("users/{databaseUserId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetDatabaseUserDetail(int databaseUserId)
        {
            return null;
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
            return null;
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
            return null;
        }
        [ValidateModel]
        [Audit("Database", "AssignDatabasestoUser", "input.databaseUserId", "")]        
        [HttpPut]
        [Route("users/{databaseUserId:int:min(1)}/assign")]        
        public HttpResponseMessage AssignDatabasestoUser(int databaseUserId, AssignDatabasestoUserDto input)
        {
            return null;
        }
        [ValidateModel]
        [Route("users/system")]
        [HttpGet]
        public HttpResponseMessage ListSystemDatabaseUsers([FromUri] ImportDatabaseSearchDto searchDto)
        {
            return null;
        }
        [ValidateModel]
        [Route("{databaseId:int:min(1)}/action-history")]
        [HttpGet]
        public HttpResponseMessage ListAllDatabaseTasks(int databaseId, [FromUri] DatabaseTaskSearchDto searchDto)
        {
            return null;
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
            return null;
        }
        [ValidateModel]
        [Audit("Databases", "ShrinkDatabase", "", "databaseId")]
        [HttpPost]
        [Route("{databaseId:int:min(1)}/shrink")]
        public HttpResponseMessage ShrinkDatabase(int databaseId)
        {
            return null;
        }
        [ValidateModel]
        [Audit("Databases", "RestoreDatabase", "", "databaseId")]
        [HttpPost]
        [Route("{databaseId:int:min(1)}/restore")]
        public HttpResponseMessage RestoreDatabase(int databaseId, RestoreDatabaseDto input)
        {
            return null;
        }		
    }
}
