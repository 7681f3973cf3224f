/*
 * Turns browser requests into calls on the database service client for listing, creating, editing,
 * deleting, importing, backing up, shrinking and restoring databases and their users, and returns
 * views, partial views or JSON. Read actions fetch a model, and several then put related lists
 * into ViewBag for the view. Posted actions check ModelState where the model has validation, fill
 * in a missing owner from the signed-in user, and pass the service's result straight back as JSON.
 * A restore can start with an upload: files go to the website's folder through the file client,
 * then the browser is redirected to the restore form with the first file's path filled in.
 */
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// The clients are built in the constructor, and MVC makes a controller per request, so
        /// each request gets its own set.
        /// </summary>
        private readonly DatabaseServiceClient _databaseClient;
        private readonly WebsitesServiceClient _websiteClient;
        private readonly WebsiteIOServiceClient _websiteIOClient;
        private readonly UsersServiceClient _usersClient;
        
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
            // The name goes to the view for display, and the same value seeds the search model's
            // OwnerName, so the first list is already filtered to that owner.
            ViewBag.UserName = userName;
            return View(new DatabaseSearchModel { OwnerName = userName });
        }

        public PartialViewResult ListDatabases(DatabaseSearchModel searchModel)
        {
            // A null service reply becomes an empty DatabasesModel, so the partial view can always
            // loop over Databases.
            return PartialView("_ListDatabases", _databaseClient.ListAllDatabases(searchModel) ?? new DatabasesModel { Databases = new List<DatabaseModel>() });
        }

        public ActionResult DeleteDatabase(int databaseId)
        {
            // AllowGet is required because MVC's Json result refuses GET requests by default, and
            // this action is not restricted to POST.
            return Json(_databaseClient.DeleteDatabase(databaseId), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddDatabase(int databaseId = 0, string dbType = "", int websiteId = 0, string websiteName = "", bool webSiteDashBoard = false)
        {
            // A positive id loads an existing database, and any other value starts a new one. With
            // databaseId 0 and dbType "" the new model gets Provider "mssql" plus the website id
            // and name passed in. With dbType "mysql" that value is kept as given.
            var model = databaseId > 0 ? _databaseClient.GetDatabaseDetail(databaseId) : new DatabaseModel { Provider = string.IsNullOrEmpty(dbType) ? "mssql" : dbType, WebsiteId = websiteId, WebsiteName = websiteName };
            // Carried into the view so it knows the form was opened from a website's dashboard.
            // Set after the model is chosen so both branches get it.
            model.WebSiteDashBoard = webSiteDashBoard;
            // The form needs the database servers to pick a target, and EditDatabase does not load
            // them.
            ViewBag.DatabaseServers = DatabaseServers();
            return View("AddDatabase", model);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditDatabase(int databaseId, bool webSiteDashBoard = false)
        {
            var model = _databaseClient.GetDatabaseDetail(databaseId);
            model.WebSiteDashBoard = webSiteDashBoard;
            return View("EditDatabase", model);
        }

        [HttpPost]
        public ActionResult SetDatabase(DatabaseModel databaseModel)
        {
            if (!ModelState.IsValid)
            {
                // Invalid input is answered as a failed StatusModel and not as an exception, so
                // the client script reads one JSON shape in both cases.
                return Json(new StatusModel { IsSuccess = false, ErrorDesc = ModelErrors() });
            }
            // An owner of 0 or less means none was chosen. With OwnerId 0 and a signed-in user 42,
            // the database is created for 42. OwnerId 7 is kept.
            databaseModel.OwnerId = databaseModel.OwnerId > 0 ? databaseModel.OwnerId : UserContext.UserId;
            return Json(_databaseClient.AddDatabase(databaseModel));
        }

        [HttpPost]
        public ActionResult UpdateDatabase(UpdateDatabaseModel databaseModel)
        {
            return Json(_databaseClient.UpdateDatabase(databaseModel));
        }

        public PartialViewResult ListWebsiteDatabases(string websiteName, int websiteId)
        {
            ViewBag.WebsiteName = websiteName;
            // The website's databases are asked for in pages of 100, and the shared _ListDatabases
            // partial renders them.
            return PartialView("_ListDatabases", _databaseClient.ListAllDatabases(new DatabaseSearchModel { WebsiteId = websiteId, PageSize = 100 }));
        }

        public PartialViewResult ListDatabaseUsersPartialView(string instanceName = "", string provider = "", int ownerId = 0, int serverRoleId = 0)
        {
            // Empty strings and zeros are passed on unchanged as the filter values; how they
            // narrow the search is left to the service.
            return PartialView("_ListDatabaseUsers", _databaseClient.ListAllDatabaseUsers(new DatabaseUserSearchModel { InstanceName = instanceName, Provider = provider, OwnerId = ownerId, ServerRoleId = serverRoleId, PageSize = 100 }));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AssignUserstoDatabases(int databaseId)
        {
            var database = _databaseClient.GetDatabaseDetail(databaseId);
            // The candidate users are searched with the database's own owner, server role and
            // instance, so the picker is keyed to where the database lives.
            ViewBag.DatabaseUsers = _databaseClient.ListAllDatabaseUsers(new DatabaseUserSearchModel { OwnerId = database.OwnerId, ServerRoleId = database.ServerRoleId, InstanceName = database.InstanceName, PageSize = 100 });
            // DatabaseUserList carries the users already assigned, and ViewBag.DatabaseUsers
            // carries the ones that can be chosen.
            return View(new AssignUserstoDatabaseModel { DatabaseId = databaseId, OwnerId = database.OwnerId, DatabaseName = database.DatabaseName, DatabaseUserList = database.DatabaseUserList });
        }

        [HttpPost]
        public ActionResult AssignUsers2Database(AssignUserstoDatabaseModel model)
        {
            return Json(_databaseClient.AssignUserstoDatabase(model));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult TestDatabaseConnection(int databaseId)
        {
            var database = _databaseClient.GetDatabaseDetail(databaseId);
            // Only the database's users are handed on, so the connection test is made as one of
            // them on the database's provider and instance.
            return View(new DatabaseConnectivityModel { DatabaseId = databaseId, DatabaseName = database.DatabaseName, Provider = database.Provider, InstanceName = database.InstanceName, DatabaseUserList = database.DatabaseUserList });
        }

        [HttpPost]
        public ActionResult TestConnection(DatabaseConnectivityModel model)
        {
            return Json(_databaseClient.TestDatabaseConnectivity(model));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult RestoreDatabase(int databaseId, string fileName = "")
        {
            var database = _databaseClient.GetDatabaseDetail(databaseId);
            // fileName becomes BrowsePath, which is how a redirect from UploadDatabaseFile
            // prefills the just-uploaded file.
            return View(new RestoreDatabaseModel { DatabaseId = databaseId, DatabaseName = database.DatabaseName, WebsiteId = database.WebsiteId, WebsiteName = database.WebsiteName, BrowsePath = fileName });
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        public ActionResult UploadFileBackup(int databaseId)
        {
            var database = _databaseClient.GetDatabaseDetail(databaseId);
            return View(new RestoreDatabaseModel { DatabaseId = databaseId, DatabaseName = database.DatabaseName, WebsiteId = database.WebsiteId, WebsiteName = database.WebsiteName });
        }

        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        [HttpPost]
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult UploadDatabaseFile(IEnumerable<HttpPostedFileBase> files, int databaseId, int websiteId, string basePath = "")
        {
            // Each file goes into the website's folder at basePath, from where a restore reads it.
            StatusModel status = new StatusModel { IsSuccess = true };
            // A null collection is treated as no files, so the redirect below still happens.
            foreach (var file in files ?? new List<HttpPostedFileBase>())
            {
                // The buffer is sized to the whole upload, so each file is held in memory before
                // it is sent on.
                var content = new byte[file.ContentLength];
                file.InputStream.Read(content, 0, content.Length);
                // GetFileName drops any client-side folders, so "C:\\dumps\\shop.bak" is stored as
                // "shop.bak" under basePath. The status is reassigned on each pass.
                status = _websiteIOClient.Upload(websiteId, new BRARENEX.Web.Models.WebsiteIO.WebsiteFileContentModel { FileName = System.IO.Path.GetFileName(file.FileName), BasePath = basePath, BinaryData = content });
            }
            // Only the first file name is used. With basePath "backup/" and files shop.bak and
            // old.bak, fileName is "backup/shop.bak". No separator is inserted, so basePath needs
            // its own trailing one. With no files, fileName is just basePath.
            return RedirectToAction("RestoreDatabase", new { databaseId = databaseId, fileName = basePath + (files == null ? "" : string.Join("", files.Select(f => System.IO.Path.GetFileName(f.FileName)).Take(1))) });
        }

        [HttpPost]
        public ActionResult RestoreDatabaseFile(RestoreDatabaseModel model)
        {
            return Json(_databaseClient.RestoreDatabase(model));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult ImportDatabases()
        {
            ViewBag.DatabaseServers = DatabaseServers();
            // CreateForMe starts as true on a new import form.
            return View(new ImportDatabaseModel { CreateForMe = true });
        }

        public ActionResult ImportDatabaseDetails(bool createForMe, string username = "")
        {
            ViewBag.DatabaseServers = DatabaseServers();
            // Re-renders the import form as a partial when the create-for-me choice or user name
            // changes, so the server list must be reloaded each time.
            return PartialView("ImportDatabases", new ImportDatabaseModel { CreateForMe = createForMe, DatabaseUserName = username });
        }

        public JsonResult GetDatabaseProviders(bool configuredOnly = false)
        {
            // The database server roles' instances, SQL Server and MySQL.
            return Json(DatabaseServers().Select(s => new { s.ServerRoleId, s.SystemNameWithIp }), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetSystemDatabases(string instanceName, int serverRoleId, string provider, int ownerId = 0)
        {
            // ownerId goes into the search's UserId field, and 0 is passed through as it is.
            var databases = _databaseClient.ListSystemDatabases(new ImportDatabaseSearchModel { InstanceName = instanceName, ServerRoleId = serverRoleId, Provider = provider, UserId = ownerId });
            // Either a null reply or a null list gives an empty JSON array, so the client always
            // receives a list of names.
            return Json(databases == null || databases.Databases == null ? new List<string>() : databases.Databases.Select(d => d.DatabaseName).ToList(), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult ImportDatabase(ImportDatabaseModel model)
        {
            return Json(_databaseClient.ImportDatabase(model));
        }

        public PartialViewResult ListUserDatabases(int userId, string userName)
        {
            ViewBag.UserName = userName;
            // The listing is keyed on the user's id, and the name is only for the view's heading.
            return PartialView("_ListDatabases", _databaseClient.ListAllDatabases(new DatabaseSearchModel { OwnerId = userId, PageSize = 100 }));
        }

        public JsonResult GetAllDatabaseUsersCombo(int websiteId)
        {
            var users = _databaseClient.ListAllDatabaseUsers(new DatabaseUserSearchModel { WebsiteId = websiteId, PageSize = 100 });
            // Only names are returned, with an empty array when the service returns nothing.
            return Json(users == null || users.DatabaseUsers == null ? new List<string>() : users.DatabaseUsers.Select(u => u.DatabaseUserName).ToList(), JsonRequestBehavior.AllowGet);
        }

        #endregion IIS Manager Database Management


        #region IIS Manager Database User Management

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult DatabaseUserIndex()
        {
            // The search starts empty, and results come later from ListDatabaseUsers.
            return View(new DatabaseUserSearchModel());
        }

        public PartialViewResult ListDatabaseUsers(DatabaseUserSearchModel searchModel)
        {
            // Same null fallback as ListDatabases, so the partial view never gets a null model.
            return PartialView("_ListDatabaseUsers", _databaseClient.ListAllDatabaseUsers(searchModel) ?? new DatabaseUsersModel { DatabaseUsers = new List<DatabaseUserModel>() });
        }

        public ActionResult DeleteDatabaseUser(int databaseUserId)
        {
            return Json(_databaseClient.DeleteDatabaseUser(databaseUserId), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddDatabaseUser()
        {
            ViewBag.DatabaseServers = DatabaseServers();
            // A new user form defaults to provider "mssql" and to being created for the current
            // user.
            return View("AddDatabaseUser", new DatabaseUserModel { Provider = "mssql", CreateForMe = true });
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditDatabaseUser(int databaseUserId)
        {
            return View("EditDatabaseUser", _databaseClient.GetDatabaseUserDetails(databaseUserId));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult NewDatabaseUser(DatabaseUserModel userModel)
        {
            ViewBag.DatabaseServers = DatabaseServers();
            // Re-shows the add form with the posted values, in the Browse layout instead of
            // Detail.
            return View("AddDatabaseUser", userModel);
        }

        /// <summary>
        /// Input validation is off so a password holding markup-like characters is not rejected by
        /// ASP.NET request validation.
        /// </summary>
        [ValidateInput(false)]
        public JsonResult AddDatabaseUserAsync(int serverRoleId, string instanceName, string provider, string databaseUserName, string password, int ownerId = 0, string userPrefix = "")
        {
            var user = _databaseClient.AddDatabaseUser(new DatabaseUserModel
            {
                ServerRoleId = serverRoleId, InstanceName = instanceName, Provider = provider, Password = password,
                DatabaseUserName = userPrefix + databaseUserName, OwnerId = ownerId > 0 ? ownerId : UserContext.UserId
            });
            return Json(user, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult SetDatabaseUser(DatabaseUserModel databaseModel)
        {
            if (!ModelState.IsValid)
            {
                return Json(new StatusModel { IsSuccess = false, ErrorDesc = ModelErrors() });
            }
            // Same owner fallback as SetDatabase: a missing owner means the signed-in user.
            databaseModel.OwnerId = databaseModel.OwnerId > 0 ? databaseModel.OwnerId : UserContext.UserId;
            return Json(_databaseClient.AddDatabaseUser(databaseModel));
        }

        [HttpPost]
        public ActionResult ChangePassword(UpdateDatabaseUserModel model)
        {
            // Validation runs before the service is called, so an invalid password form never
            // reaches it.
            if (!ModelState.IsValid)
            {
                return Json(new StatusModel { IsSuccess = false, ErrorDesc = ModelErrors() });
            }
            return Json(_databaseClient.ChangePassword(model));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AssignDatabasestoUser(int databaseUserId)
        {
            var user = _databaseClient.GetDatabaseUserDetails(databaseUserId);
            // The databases offered are those with the user's owner, server role and instance, in
            // pages of 100.
            ViewBag.Databases = _databaseClient.ListAllDatabases(new DatabaseSearchModel { OwnerId = user.OwnerId, ServerRoleId = user.ServerRoleId, InstanceName = user.InstanceName, PageSize = 100 });
            return View(new AssignDatabasestoUserModel { DatabaseUserId = databaseUserId, OwnerId = user.OwnerId, DatabaseList = user.DatabaseList });
        }

        [HttpPost]
        public ActionResult AssignDatabases2User(AssignDatabasestoUserModel model)
        {
            return Json(_databaseClient.AssignDatabasestoUser(model));
        }

        public PartialViewResult ListDatabasesPartialView(string instanceName = "", string provider = "", int ownerId = 0, int serverRoleId = 0)
        {
            return PartialView("_ListDatabases", _databaseClient.ListAllDatabases(new DatabaseSearchModel { InstanceName = instanceName, Provider = provider, OwnerId = ownerId, ServerRoleId = serverRoleId, PageSize = 100 }));
        }

        public JsonResult GetSystemDatabaseUsers(string instanceName, int serverRoleId, string provider, string databaseName, int ownerId = 0)
        {
            // Lists users that exist on the server for the given database, for an import. The
            // database name narrows the search.
            var users = _databaseClient.ListAllSystemDatabaseUsers(new ImportDatabaseSearchModel { InstanceName = instanceName, ServerRoleId = serverRoleId, Provider = provider, DatabaseName = databaseName, UserId = ownerId });
            return Json(users == null || users.DatabaseUsers == null ? new List<string>() : users.DatabaseUsers.Select(u => u.DatabaseUserName).ToList(), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult BackupDatabase(int databaseId)
        {
            // Only the id is sent, and the service's status is passed back as JSON.
            return Json(_databaseClient.BackupDatabase(databaseId));
        }

        [HttpPost]
        public ActionResult ShrinkDatabase(int databaseId)
        {
            return Json(_databaseClient.ShrinkDatabase(databaseId));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult DatabaseTaskIndex(int databaseId, string databaseName)
        {
            ViewBag.DatabaseName = databaseName;
            // The name is only for display, and the id seeds the task search that
            // ListDatabaseTasks runs.
            return View(new DatabaseTaskSearchModel { DatabaseId = databaseId });
        }

        public PartialViewResult ListDatabaseTasks(DatabaseTaskSearchModel searchModel)
        {
            // A null reply becomes an empty task list, as the other list actions do.
            return PartialView("_ListDatabaseTasks", _databaseClient.ListAllDatabaseTasks(searchModel) ?? new DatabaseTasksModel { DatabaseTasks = new List<DatabaseTaskModel>() });
        }

        public JsonResult DatabasesList()
        {
            var databases = _databaseClient.ListAllDatabases(new DatabaseSearchModel { PageSize = 100 });
            // Each database becomes a combo option with its id as text for the value and its name
            // for display. For id 15 named "shop" that is Value "15", DisplayName "shop".
            return Json(databases == null || databases.Databases == null ? new List<AyncComboboxDataOptionModel>() : databases.Databases.Select(d => new AyncComboboxDataOptionModel { Value = d.DatabaseId.ToString(), DisplayName = d.DatabaseName }).ToList(), JsonRequestBehavior.AllowGet);
        }

        public JsonResult DatabaseUsersList()
        {
            var users = _databaseClient.ListAllDatabaseUsers(new DatabaseUserSearchModel { PageSize = 100 });
            // Same mapping for users: DatabaseUserId becomes the value text and the name becomes
            // the label.
            return Json(users == null || users.DatabaseUsers == null ? new List<AyncComboboxDataOptionModel>() : users.DatabaseUsers.Select(u => new AyncComboboxDataOptionModel { Value = u.DatabaseUserId.ToString(), DisplayName = u.DatabaseUserName }).ToList(), JsonRequestBehavior.AllowGet);
        }
        #endregion IIS Manager Database User Management

        /// <summary>
        /// The servers with a database role, whose instances hold the databases.
        /// </summary>
        private List<BRARENEX.Web.Models.Servers.ServerModel> DatabaseServers()
        {
            // Servers are filtered on role "DBS" through a new client on each call. A null reply,
            // or null Servers, becomes an empty list through the ?. and ?? chain.
            return (new ServersServiceClient().GetAllServers(new BRARENEX.Web.Models.Servers.ServersSearchModel { ServerRole = "DBS", PageSize = 100 })?.Servers
                    ?? new List<BRARENEX.Web.Models.Servers.ServerModel>()).ToList();
        }

        /// <summary>
        /// The posted form's errors, as one text.
        /// </summary>
        private string ModelErrors()
        {
            // Flattens every field's errors into one line with spaces between them. Errors "Name
            // is required" and "Size is invalid" give "Name is required Size is invalid", and no
            // errors give an empty string.
            return string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
        }
    }
    // ReSharper restore InconsistentNaming
}
