#region NameSpaces

using System.Collections.Generic;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Wraps the database and database-user operations for the web layer. Every method in this
    /// class returns null, so callers must handle a null result and not treat it as a success or a
    /// failed status.
    /// </summary>
    public class DatabaseServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// List all the databases
        /// </summary>
        public DatabasesModel ListAllDatabases(DatabaseSearchModel model)
        {
            // Returns null for any search model, including a null one. Callers should not read a
            // DatabasesModel from it.
            return null;
        }

        /// <summary>
        /// List the databases assigned to a database user
        /// </summary>
        public DatabasesModel GetUsersAssignedDatabase(int databaseUserId)
        {
            // Returns null whatever databaseUserId is passed, including zero or negative values.
            return null;
        }

        /// <summary>
        /// Add Database
        /// </summary>
        public DatabaseModel AddDatabase(DatabaseModel fieldDetail)
        {
            // Returns null, not the stored database, so callers cannot get an id back from this
            // call.
            return null;
        }

        /// <summary>
        /// Update Database
        /// </summary>
        public DatabaseModel UpdateDatabase(UpdateDatabaseModel fieldDetail)
        {
            return null;
        }

        /// <summary>
        /// Delete Database
        /// </summary>
        public StatusModel DeleteDatabase(int databaseId)
        {
            // Returns null rather than a StatusModel. Any check on a status result needs a null
            // guard first.
            return null;
        }

        /// <summary>
        /// Get Database Detail
        /// </summary>
        public DatabaseModel GetDatabaseDetail(int databaseId)
        {
            return null;
        }

        /// <summary>
        /// Assign Users to Database
        /// </summary>
        public StatusModel AssignUserstoDatabase(AssignUserstoDatabaseModel model)
        {
            // Returns null whatever users the model lists, including an empty or null model.
            return null;
        }

        /// <summary>
        /// Test Database Connectivity
        /// </summary>
        public ConnectivityModel TestDatabaseConnectivity(DatabaseConnectivityModel model)
        {
            // Returns null, not a ConnectivityModel. A caller that reads a result flag without a
            // null check will throw.
            return null;
        }

        /// <summary>
        /// List System Databases
        /// </summary>
        public DatabasesModel ListSystemDatabases(ImportDatabaseSearchModel model)
        {
            return null;
        }

        /// <summary>
        /// Import Database
        /// </summary>
        public StatusModel ImportDatabase(ImportDatabaseModel model)
        {
            // Returns null for any import model. No status reaches the caller either way.
            return null;
        }

        /// <summary>
        /// List all the database users
        /// </summary>
        public DatabaseUsersModel ListAllDatabaseUsers(DatabaseUserSearchModel model)
        {
            return null;
        }

        /// <summary>
        /// List the users assigned to a database
        /// </summary>
        public DatabaseUsersModel GetDatabasesAssignedUser(int databaseId)
        {
            return null;
        }

        /// <summary>
        /// Delete Database User
        /// </summary>
        public StatusModel DeleteDatabaseUser(int databaseUserId)
        {
            return null;
        }

        /// <summary>
        /// Get User Detail
        /// </summary>
        public DatabaseUserModel GetDatabaseUserDetails(int databaseUserId)
        {
            return null;
        }

        /// <summary>
        /// Add Database User
        /// </summary>
        public DatabaseModel AddDatabaseUser(DatabaseUserModel model)
        {
            // The return type is DatabaseModel, not DatabaseUserModel. The body returns null.
            return null;
        }

        /// <summary>
        /// Change User Password
        /// </summary>
        public StatusModel ChangePassword(UpdateDatabaseUserModel model)
        {
            // Returns null, so a password change gives the caller no status in either case.
            return null;
        }

        /// <summary>
        /// Assign Databases to User
        /// </summary>
        public StatusModel AssignDatabasestoUser(AssignDatabasestoUserModel model)
        {
            return null;
        }

        /// <summary>
        /// List all the system database users
        /// </summary>
        public DatabaseUsersModel ListAllSystemDatabaseUsers(ImportDatabaseSearchModel model)
        {
            return null;
        }

        /// <summary>
        /// Backup Database
        /// </summary>
        public StatusModel BackupDatabase(int databaseId)
        {
            // Returns null for any databaseId, so no backup status reaches the caller.
            return null;
        }

        /// <summary>
        /// Shrink Database
        /// </summary>
        public StatusModel ShrinkDatabase(int databaseId)
        {
            return null;
        }

        /// <summary>
        /// Get All Database Tasks
        /// </summary>
        public DatabaseTasksModel ListAllDatabaseTasks(DatabaseTaskSearchModel model)
        {
            return null;
        }

        /// <summary>
        /// Restore database
        /// </summary>
        public StatusModel RestoreDatabase(RestoreDatabaseModel model)
        {
            // Returns null whatever the restore model holds.
            return null;
        }

        #endregion
    }
}
