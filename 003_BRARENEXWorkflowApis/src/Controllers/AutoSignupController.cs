/*
 * Exposes HTTP endpoints under the auto-signup route prefix for installing, updating, listing,
 * reading and removing auto-signup installations. Each action builds its own HttpResponseMessage
 * around a serialized status object carrying the chosen HTTP code, so problems are reported as a
 * status code plus a message rather than thrown. Installing checks the target database, the sender
 * server and the connecting server in turn, then runs SQL scripts read from the up and down
 * folders, writes both lists out and stores a record through the auto-signup transaction. The
 * list, detail, uninstall and existence actions check the caller's session first and then hand off
 * to the auto-signup transaction, wrapping its result in a status/content envelope. All
 * collaborators arrive through the constructor and are kept in read-only fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Hooks;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.AutoSignup;
using BRARENEX.Common.Constants;
namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action is routed under auto-signup and passes through the ValidateRights filter; some
    /// actions also check the login session themselves.
    /// </summary>
    [RoutePrefix("auto-signup")]
    [ValidateRights]
    public class AutoSignupController : BaseController
    {
        /// <summary>
        /// The IO transaction
        /// </summary>
        private readonly IIOTransaction ioTransaction;
        /// <summary>
        /// The database transaction
        /// </summary>
        private readonly IDatabasesTransaction databasesTransaction;
        /// <summary>
        /// The server information transaction
        /// </summary>
        private readonly IServerInfoTransaction serverInfoTransaction;
        /// <summary>
        /// The servers transaction
        /// </summary>
        private readonly IServersTransaction serversTransaction;

        /// <summary>
        /// The auto signup transaction
        /// </summary>
        private readonly IAutoSignupTransaction autoSignupTransaction;

        /// <summary>
        /// The website transaction
        /// </summary>
        private readonly IWebsitesTransaction websitesTransaction;

        /// <summary>
        /// The user transaction
        /// </summary>
        private readonly IUserTransaction userTransaction;

        /// <summary>
        /// The user roles transaction
        /// </summary>
        private readonly IUserRoleTransaction userRoleTransaction;

        /// <summary>
        /// The customer setting transaction
        /// </summary>
        private readonly ICustomerSettingTransaction customerSettingTransaction;

        /// <summary>
        /// The user perm transaction
        /// </summary>
        private readonly IUserPermissionsTransaction userPermissionsTransaction;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoSignupController"/> class.
        /// </summary>
        public AutoSignupController(IIOTransaction ioTransaction, IWebsitesTransaction websiteTransaction, IAutoSignupTransaction autoSignupTransaction, IServerInfoTransaction serverInfoTransaction, IUserTransaction userTransaction, IUserRoleTransaction userRolesTransaction, IDatabasesTransaction dbTransaction, IServersTransaction serversTransaction, ICustomerSettingTransaction customerSettingTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            // Each injected transaction is stored once here; these ten read-only references are
            // the only fields the controller declares, so they are all its actions share.
            this.ioTransaction = ioTransaction;
            this.websitesTransaction = websiteTransaction;
            this.autoSignupTransaction = autoSignupTransaction;
            this.serverInfoTransaction = serverInfoTransaction;
            this.userTransaction = userTransaction;
            this.userRoleTransaction = userRolesTransaction;
            this.databasesTransaction = dbTransaction;
            this.serversTransaction = serversTransaction;
            this.customerSettingTransaction = customerSettingTransaction;
            this.userPermissionsTransaction = userPermTransaction;
        }

        /// <summary>
        /// This POST API installs the automatic signup api.
        /// </summary>
        /// <param name="signupDto"></param>
        /// <returns></returns>
        [Audit("AutoSignup", "InstallAutoSignup", "", "input.WebsiteId")]
        [Route("")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage InstallAutoSignup(InstallSignupDto signupDto)
        {
            String content;

            var statusCode = HttpStatusCode.OK;

            // The database connection is resolved first; a null result ends the request with 400
            // before any server lookup or script work, so no SQL runs against an unknown database
            // id.
            var db = this.databasesTransaction.FetchDatabaseConnection(signupDto.DatabaseId);

            // if database not found
            if (db == null)
            {
                statusCode = HttpStatusCode.BadRequest;
                // Error bodies in this action are built without an encoding or content type
                // argument, unlike the success path, which sets UTF-8 and application/json.
                content = new { status = new { code = statusCode, message = "Database not known" } }.Serialize();

                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // The sender is found by its public IP rather than an id; its ServerId later fills
            // SenderServerId on the stored record, so this lookup must succeed before that record
            // is built.
            var senderServer = serversTransaction.GetServerDetailsByServerIp(signupDto.SenderPublicIp);

            // if sender server not found
            if (senderServer == null)
            {
                statusCode = HttpStatusCode.BadRequest;
                content = new { status = new { code = statusCode, message = "Sender server IP not known" } }.Serialize();

                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }
            // check whether server is allowed or not.
            var isSeverAllowed = serversTransaction.IsValidServer(signupDto.ConnectingServerId).StatusCode == HttpStatusCode.OK;

            // Only an OK status from IsValidServer counts as allowed; any other code it returns is
            // replaced by a 400 here, and the transaction's own response body is discarded.
            if (!isSeverAllowed)
            {
                statusCode = HttpStatusCode.BadRequest;
                content =
                    new { status = new { code = statusCode, message = "A valid server is required to make " } }
                        .Serialize();

                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // Both folders are read with a *.sql filter, and the elements are treated as SQL text,
            // since the up scripts are passed straight to FetchUsingSql and ExecuteSqlDbScript.
            var listOfUpDbScripts = ioTransaction.ReadAllTextFilesFromFolder(BRARENEX.Provisioning.Common.Helpers.Environment.UpDbFolder, "*.sql");
            var listOfUndoDbScripts = ioTransaction.ReadAllTextFilesFromFolder(BRARENEX.Provisioning.Common.Helpers.Environment.DownDbFolder, "*.sql");

            if (null != listOfUpDbScripts && listOfUpDbScripts.Any())
            {
                foreach (var script in listOfUpDbScripts)
                {
                    db.FetchUsingSql(script);
                }
            }

            // The website lookup may return null; the record below reads website?.WebsiteName, so
            // a missing website leaves WebsiteName null instead of throwing.
            var website = websitesTransaction.GetWebsiteDetails(signupDto.WebsiteId);

            foreach (var script in listOfUpDbScripts)
            {
                db.FetchUsingSql(script);
            }
            ;

            // For each up script, ExecuteSqlDbScript is given a selector that returns this same db
            // connection, and its results are joined with semicolons into one entry; results "a"
            // and "b" become "a;b", giving one string per script in the order the folder read
            // returned them.
            var installedScriptsArray = new List<string>();
            foreach (var script in listOfUpDbScripts)
            {
                installedScriptsArray.Add(String.Join(";", ioTransaction.ExecuteSqlDbScript(machine => db, script).ToArray()));
            }

            // The down scripts are not executed here; their text is only collected so it can be
            // written out and stored on the record as UndoInstallScripts.
            var undoInstallScriptsArray = new List<string>();
            foreach (var script in listOfUndoDbScripts)
            {
                undoInstallScriptsArray.Add(script);
            }

            // Both lists go into one object with installScripts and undoInstallScripts keys,
            // serialized and handed to WriteToSqlFile under the name down-up before the database
            // record is added.
            ioTransaction.WriteToSqlFile(new { installScripts = installedScriptsArray, undoInstallScripts = undoInstallScriptsArray }.Serialize(), "down-up");

            int secondsTaken = 0;

            // The record ties the installation to the caller through OwnerId = ApiUserId and marks
            // it IsSelf and IsActive; both script lists are serialized again here for the
            // InstalledScripts and UndoInstallScripts columns.
            var insertedRecord = autoSignupTransaction.AddAutoSignupRecord(new AddAutoSignup
            {
                DatabaseId = signupDto.DatabaseId,
                SenderServerId = senderServer.ServerId,
                UserServerId = signupDto.ConnectingServerId,
                WebsiteId = signupDto.WebsiteId,
                TimeToInstall = secondsTaken,
                InstalledScripts = installedScriptsArray.Serialize(),
                UndoInstallScripts = undoInstallScriptsArray.Serialize(),
                OwnerId = ApiUserId,
                IsSelf = true,
                VirDirName = signupDto.VirDirName,
                WebsiteName = website?.WebsiteName,
                IsActive = true
            });

            // The success body carries only the new record's AutoSignupId under the autoSignUpId
            // key, formatted through FormatResponse with the OK status, since every failure case
            // has already returned.
            var output = new Dictionary<string, int>();
            output.Add("autoSignUpId", insertedRecord.AutoSignupId);

            return new HttpResponseMessage(statusCode) { Content = new StringContent(output.FormatResponse(statusCode), System.Text.Encoding.UTF8, "application/json") };
        }

        /// <summary>
        /// This PUT API updates the automatic signup api.
        /// </summary>
        /// <returns></returns>
        [Audit("AutoSignup", "UpdateAutoSignup", "", "autoSignupId")]
        [Route("{autoSignupId:int:min(1)}/update")]
        [HttpPut]
        public HttpResponseMessage UpdateAutoSignup(int autoSignupId)
        {
            String content;
            var statusCode = HttpStatusCode.OK;

            // The stored installation is fetched and, if found, passed back into InstallAutoSignup
            // with the caller's id, a null, an empty string and true; an unknown id does not fail
            // the request but goes out as 200 with null content.
            var installation = autoSignupTransaction.GetAutoSignupInstallationDetail(autoSignupId);
            var tokenResponse = installation == null ? null : autoSignupTransaction.InstallAutoSignup(installation, ApiUserId, null, "", true);

            content = new { status = new { code = statusCode }, content = tokenResponse }.Serialize();

            return new HttpResponseMessage(statusCode) { Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json") };
        }

        /// <summary>
        /// This GET API fetch all the records of automatic signup api.
        /// </summary>
        /// <returns></returns>
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAutoSignupInstallations([FromUri]AutoSignupSearchDto input)
        {
            String content;
            var statusCode = HttpStatusCode.OK;

            // A session that is not logged in yields 403 with DefaultResponse's text as the body
            // and no JSON content type.
            if (!SessionWrapper.IsLogin(GetSessionInformation().SessionId))
            {
                statusCode = HttpStatusCode.Forbidden;
                content = DefaultResponse(statusCode).ToString();
                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // A request with no query values can bind input as null, so an empty
            // AutoSignupSearchDto is substituted and the transaction always receives a search
            // object.
            var tokenResponse = autoSignupTransaction.ListAutoSignupInstallations(input ?? new AutoSignupSearchDto(), ApiUserId);

            content = new { status = new { code = statusCode }, content = tokenResponse }.Serialize();

            return new HttpResponseMessage(statusCode) { Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json") };
        }

        /// <summary>
        /// This GET API fetch a particular record of automatic signup api.
        /// </summary>
        /// <param name="autoSignupId"></param>
        /// <returns></returns>
        [Route("{autoSignupId:int:min(1)}", Name = "GetAutoSignupInstallationDetails")]
        [HttpGet]
        public HttpResponseMessage GetAutoSignupInstallationDetails(int autoSignupId)
        {
            String content;
            var statusCode = HttpStatusCode.OK;

            // The id check runs before the session check, so a non-positive id gets 400 whether or
            // not the caller is logged in.
            if (autoSignupId <= 0)
            {
                statusCode = HttpStatusCode.BadRequest;
                content = new { status = new { code = statusCode, message = "Invalid Auto Signup Id." } }.Serialize();

                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            if (!SessionWrapper.IsLogin(GetSessionInformation().SessionId))
            {
                statusCode = HttpStatusCode.Forbidden;
                content = DefaultResponse(statusCode).ToString();
                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // No not-found case is raised here; whatever the transaction returns, null included,
            // is sent with 200.
            var tokenResponse = autoSignupTransaction.GetAutoSignupInstallationDetail(autoSignupId);

            content = new { status = new { code = statusCode }, content = tokenResponse }.Serialize();

            return new HttpResponseMessage(statusCode) { Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json") };
        }

        /// <summary>
        /// This DELETE API uninstalls the automatic signup api.
        /// </summary>
        /// <param name="autoSignupId"></param>
        /// <returns></returns>
        [Audit("AutoSignup", "UnInstallAutoSignup", "autoSignupId", "")]
        [Route("{autoSignupId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage UnInstallAutoSignup(int autoSignupId)
        {
            String content;
            var statusCode = HttpStatusCode.OK;

            if (!SessionWrapper.IsLogin(GetSessionInformation().SessionId))
            {
                statusCode = HttpStatusCode.Forbidden;
                content = DefaultResponse(statusCode).ToString();
                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // The transaction is given the id together with the caller's id, and its result is
            // what the success response returns as content.
            var userToken = autoSignupTransaction.UnInstallAutoSignup(autoSignupId, ApiUserId);

            if (autoSignupId <= 0)
            {
                statusCode = HttpStatusCode.NoContent;
                content = new { status = new { code = statusCode, message = "Invalid Server Id Provided." } }.Serialize();

                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // On success the transaction's result is returned under content alongside a fixed
            // message.
            content = new { status = new { code = statusCode, message = "Token Deleted Successfully" }, content = userToken }.Serialize();

            return new HttpResponseMessage(statusCode) { Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json") };
        }

        /// <summary>
        /// This PUT API checks whether the signup setup exists.
        /// </summary>
        /// <returns></returns>
        [Route("existence", Name = "SignupSetupExistence")]
        [HttpPut]
        public HttpResponseMessage SignupSetupExistence()
        {
            String content;
            var statusCode = HttpStatusCode.OK;

            if (!SessionWrapper.IsLogin(GetSessionInformation().SessionId))
            {
                statusCode = HttpStatusCode.Forbidden;
                content = DefaultResponse(statusCode).ToString();
                return new HttpResponseMessage(statusCode) { Content = new StringContent(content) };
            }

            // The response is a collection envelope whose size is fixed at 100 and whose offset
            // comes from a freshly created ConditionalApiTokenSearchDto, so it reflects that
            // type's default rather than anything the caller sent.
            var defaultLimit = 100;
            var searchCriteria = new ConditionalApiTokenSearchDto();

            var successResponse = new GenericResponse { status = new Status { code = statusCode }, content = new OutputContent() };

            // collectionTotal is the TotalItems of a default-search listing for ApiUserId, while
            // collectionItems always holds one empty GenericIdResult; callers learn whether
            // installations exist from the total, so 0 means none and 3 means three matching
            // records.
            var tokenCollection = new GenericCollection
            {
                collectionTotal = autoSignupTransaction.ListAutoSignupInstallations(new AutoSignupSearchDto(), ApiUserId).TotalItems,
                collectionOffset = searchCriteria.Offset,
                collectionSize = defaultLimit,
                collectionItems = new[] { new GenericIdResult() }
            };

            // The message is cleared and the collection becomes the response data before
            // FormatResponse serializes the whole envelope with the OK code.
            successResponse.content.message = null;
            successResponse.content.data = tokenCollection;

            content = successResponse.FormatResponse(statusCode);

            return new HttpResponseMessage(statusCode) { Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json") };
        }
    }
}
