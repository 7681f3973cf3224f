using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;

namespace BRARENEX.Web.Controllers
{
    // ReSharper disable InconsistentNaming
    [SessionStateAttribute(SessionStateBehavior.ReadOnly)]
    public class DatabaseController : BaseController
    {
        private readonly DatabaseServiceClient _databaseClient;
        private readonly WebsitesServiceClient _websiteClient;
        private readonly WebsiteIOServiceClient _websiteIOClient;
        private readonly UsersServiceClient _usersClient;
        
        /// <summary>
        /// MVC's default factory builds a new controller per request, so each request gets its own
        /// set of service clients.
        /// </summary>
        public DatabaseController()
        {
            _databaseClient = new DatabaseServiceClient();
            _websiteClient = new WebsitesServiceClient();
            _websiteIOClient = new WebsiteIOServiceClient();
            _usersClient = new UsersServiceClient();
        }

        #region IIS Manager Database Management
        // GET: /Database/
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index(string userName = "")
        {
            return null;
        }

        public PartialViewResult ListDatabases(DatabaseSearchModel searchModel)
        {
            return null;
        }

        public ActionResult DeleteDatabase(int databaseId)
        {
            return null;
        }

        /// <summary>
        /// Every parameter has a default, so the page can be opened with no query string. Omitted
        /// numbers bind to 0 and omitted strings to "".
        /// </summary>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddDatabase(int databaseId = 0, string dbType = "", int websiteId = 0, string websiteName = "", bool webSiteDashBoard = false)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditDatabase(int databaseId, bool webSiteDashBoard = false)
        {
            return null;
        }

        /// <summary>
        /// Only accepts POST, so a plain link or a GET request cannot trigger a change.
        /// </summary>
        [HttpPost]
        public ActionResult SetDatabase(DatabaseModel databaseModel)
        {
            return null;
        }

        [HttpPost]
        public ActionResult UpdateDatabase(UpdateDatabaseModel databaseModel)
        {
            return null;
        }

        public PartialViewResult ListWebsiteDatabases(string websiteName, int websiteId)
        {
            return null;
        }

        /// <summary>
        /// All filters default to "" or 0 when the request leaves them out.
        /// </summary>
        public PartialViewResult ListDatabaseUsersPartialView(string instanceName = "", string provider = "", int ownerId = 0, int serverRoleId = 0)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AssignUserstoDatabases(int databaseId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult AssignUsers2Database(AssignUserstoDatabaseModel model)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult TestDatabaseConnection(int databaseId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult TestConnection(DatabaseConnectivityModel model)
        {

            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult RestoreDatabase(int databaseId, string fileName = "")
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        public ActionResult UploadFileBackup(int databaseId)
        {
            return null;
        }

        /// <summary>
        /// Uses the same right as UploadFileBackup, so a user who can open the upload page can also
        /// post to it.
        /// </summary>
        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        [HttpPost]
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult UploadDatabaseFile(IEnumerable<HttpPostedFileBase> files, int databaseId, int websiteId, string basePath = "")
        {
            return null;
        }

        [HttpPost]
        public ActionResult RestoreDatabaseFile(RestoreDatabaseModel model)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult ImportDatabases()
        {
            return null;
        }

        public ActionResult ImportDatabaseDetails(bool createForMe, string username = "")
        {
            return null;
        }

        /// <summary>
        /// configuredOnly defaults to false when the request does not supply it.
        /// </summary>
        public JsonResult GetDatabaseProviders(bool configuredOnly = false)
        {
            return null;
        }

        public JsonResult GetSystemDatabases(string instanceName, int serverRoleId, string provider, int ownerId = 0)
        {
            return null;
        }

        [HttpPost]
        public ActionResult ImportDatabase(ImportDatabaseModel model)
        {
            return null;
        }

        public PartialViewResult ListUserDatabases(int userId, string userName)
        {
            return null;
        }

        public JsonResult GetAllDatabaseUsersCombo(int websiteId)
        {
            return null;
        }

        #endregion IIS Manager Database Management


        #region IIS Manager Database User Management

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult DatabaseUserIndex()
        {
            return null;
        }

        public PartialViewResult ListDatabaseUsers(DatabaseUserSearchModel searchModel)
        {
            return null;
        }

        public ActionResult DeleteDatabaseUser(int databaseUserId)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddDatabaseUser()
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditDatabaseUser(int databaseUserId)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult NewDatabaseUser(DatabaseUserModel userModel)
        {
            return null;
        }

        /// <summary>
        /// Request validation is off so that passwords and names containing markup characters such
        /// as "&lt;" are not rejected before binding. These values reach the action raw.
        /// </summary>
        [ValidateInput(false)]
        public JsonResult AddDatabaseUserAsync(int serverRoleId, string instanceName, string provider, string databaseUserName, string password, int ownerId = 0, string userPrefix = "")
        {
            return null;
        }

        [HttpPost]
        public ActionResult SetDatabaseUser(DatabaseUserModel databaseModel)
        {
            return null;
        }

        [HttpPost]
        public ActionResult ChangePassword(UpdateDatabaseUserModel model)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AssignDatabasestoUser(int databaseUserId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult AssignDatabases2User(AssignDatabasestoUserModel model)
        {
            return null;
        }

        /// <summary>
        /// Same filter defaults as ListDatabaseUsersPartialView, so both lists can be requested
        /// with identical query strings.
        /// </summary>
        public PartialViewResult ListDatabasesPartialView(string instanceName = "", string provider = "", int ownerId = 0, int serverRoleId = 0)
        {
            return null;
        }

        public JsonResult GetSystemDatabaseUsers(string instanceName, int serverRoleId, string provider, string databaseName, int ownerId = 0)
        {
            return null;
        }

        /// <summary>
        /// Backup only accepts POST, so following a link cannot start it.
        /// </summary>
        [HttpPost]
        public ActionResult BackupDatabase(int databaseId)
        {
            return null;
        }

        /// <summary>
        /// Shrink only accepts POST, for the same reason as backup.
        /// </summary>
        [HttpPost]
        public ActionResult ShrinkDatabase(int databaseId)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult DatabaseTaskIndex(int databaseId, string databaseName)
        {
            return null;
        }

        public PartialViewResult ListDatabaseTasks(DatabaseTaskSearchModel searchModel)
        {
            return null;
        }

        public JsonResult DatabasesList()
        {
            return null;
        }

        public JsonResult DatabaseUsersList()
        {
            return null;
        }
        #endregion IIS Manager Database User Management
    }
    // ReSharper restore InconsistentNaming
}
