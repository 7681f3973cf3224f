#region NameSpaces

using System.Collections.Generic;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Wraps the database and database-user operations for the web layer; each call goes to the
    /// back end's databases routes.
    /// </summary>
    public partial class DatabaseServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// List all the databases
        /// </summary>
        public DatabasesModel ListAllDatabases(DatabaseSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ListAllDatabases);
            return HttpRequestHelper<DatabasesModel, DatabaseSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// List the databases assigned to a database user
        /// </summary>
        public DatabasesModel GetUsersAssignedDatabase(int databaseUserId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.GetUsersAssignedDatabase);
            url.AddParameter("databaseUserId", databaseUserId);
            return HttpRequestHelper<DatabasesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Add Database
        /// </summary>
        public DatabaseModel AddDatabase(DatabaseModel fieldDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.AddDatabase);
            return SendStatus<DatabaseModel>(System.Net.Http.HttpMethod.Post, url, fieldDetail);
        }

        /// <summary>
        /// Update Database
        /// </summary>
        public DatabaseModel UpdateDatabase(UpdateDatabaseModel fieldDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.UpdateDatabase);
            url.AddParameter("databaseId", fieldDetail.DatabaseId);
            return SendStatus<DatabaseModel>(System.Net.Http.HttpMethod.Put, url, fieldDetail);
        }

        /// <summary>
        /// Delete Database
        /// </summary>
        public StatusModel DeleteDatabase(int databaseId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.DeleteDatabase);
            url.AddParameter("databaseId", databaseId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>
        /// Get Database Detail
        /// </summary>
        public DatabaseModel GetDatabaseDetail(int databaseId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.GetDatabaseDetail);
            url.AddParameter("databaseId", databaseId);
            return HttpRequestHelper<DatabaseModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Assign Users to Database
        /// </summary>
        public StatusModel AssignUserstoDatabase(AssignUserstoDatabaseModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.AssignUserstoDatabase);
            url.AddParameter("databaseId", model.DatabaseId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        /// <summary>
        /// Test Database Connectivity
        /// </summary>
        public ConnectivityModel TestDatabaseConnectivity(DatabaseConnectivityModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.TestDatabaseConnectivity);
            url.AddParameter("databaseId", model.DatabaseId);
            return SendStatus<ConnectivityModel>(System.Net.Http.HttpMethod.Post, url, model);
        }

        /// <summary>
        /// List System Databases
        /// </summary>
        public DatabasesModel ListSystemDatabases(ImportDatabaseSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ListSystemDatabases);
            return HttpRequestHelper<DatabasesModel, ImportDatabaseSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Import Database
        /// </summary>
        public StatusModel ImportDatabase(ImportDatabaseModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ImportDatabase);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, model);
        }

        /// <summary>
        /// List all the database users
        /// </summary>
        public DatabaseUsersModel ListAllDatabaseUsers(DatabaseUserSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ListAllDatabaseUsers);
            return HttpRequestHelper<DatabaseUsersModel, DatabaseUserSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// List the users assigned to a database
        /// </summary>
        public DatabaseUsersModel GetDatabasesAssignedUser(int databaseId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.GetDatabasesAssignedUser);
            url.AddParameter("databaseId", databaseId);
            return HttpRequestHelper<DatabaseUsersModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Delete Database User
        /// </summary>
        public StatusModel DeleteDatabaseUser(int databaseUserId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.DeleteDatabaseUser);
            url.AddParameter("databaseUserId", databaseUserId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>
        /// Get User Detail
        /// </summary>
        public DatabaseUserModel GetDatabaseUserDetails(int databaseUserId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.GetDatabaseUserDetails);
            url.AddParameter("databaseUserId", databaseUserId);
            return HttpRequestHelper<DatabaseUserModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Add Database User
        /// </summary>
        public DatabaseModel AddDatabaseUser(DatabaseUserModel model)
        {
            // The return type is DatabaseModel, not DatabaseUserModel.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.AddDatabaseUser);
            return SendStatus<DatabaseModel>(System.Net.Http.HttpMethod.Post, url, model);
        }

        /// <summary>
        /// Change User Password
        /// </summary>
        public StatusModel ChangePassword(UpdateDatabaseUserModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ChangePassword);
            url.AddParameter("databaseUserId", model.DatabaseUserId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        /// <summary>
        /// Assign Databases to User
        /// </summary>
        public StatusModel AssignDatabasestoUser(AssignDatabasestoUserModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.AssignDatabasestoUser);
            url.AddParameter("databaseUserId", model.DatabaseUserId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        /// <summary>
        /// List all the system database users
        /// </summary>
        public DatabaseUsersModel ListAllSystemDatabaseUsers(ImportDatabaseSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ListAllSystemDatabaseUsers);
            return HttpRequestHelper<DatabaseUsersModel, ImportDatabaseSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Backup Database
        /// </summary>
        public StatusModel BackupDatabase(int databaseId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.BackupDatabase);
            url.AddParameter("databaseId", databaseId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url);
        }

        /// <summary>
        /// Shrink Database
        /// </summary>
        public StatusModel ShrinkDatabase(int databaseId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ShrinkDatabase);
            url.AddParameter("databaseId", databaseId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url);
        }

        /// <summary>
        /// Get All Database Tasks
        /// </summary>
        public DatabaseTasksModel ListAllDatabaseTasks(DatabaseTaskSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.ListAllDatabaseTasks);
            url.AddParameter("databaseId", model.DatabaseId);
            return HttpRequestHelper<DatabaseTasksModel, DatabaseTaskSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Restore database
        /// </summary>
        public StatusModel RestoreDatabase(RestoreDatabaseModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DatabaseController.RestoreDatabase);
            url.AddParameter("databaseId", model.DatabaseId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, model);
        }

        #endregion
    }
}
