/*
 * Plain data carriers for database screens: a paged list of database records with a separate
 * record count, an update request with owner and file sizes, an assignment of user names to one
 * database, and two sets of search filters, one for databases and one for database users. Every
 * member is an auto-implemented property and every constructor is empty, so the classes hold no
 * logic. Any value a caller does not set keeps its language default.
 */
namespace BRARENEX.Web.Models.Databases
{
    #region References

    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// TotalRecords is stored separately from Databases and is not computed from the list's Count,
    /// so the two can differ, for example when the list holds one page of a larger result.
    /// </summary>
    public class DatabasesModel : PaginationModel
    {
        public DatabasesModel()
        {
        }
        /// <summary>
        /// Starts as null because the constructor creates no list, so code that enumerates it must
        /// check for null first.
        /// </summary>
        public IList<BRARENEX.Web.Models.Databases.DatabaseModel> Databases
        {
            get;
            set;
        }
        public int TotalRecords
        {
            get;
            set;
        }
    }
    /// <summary>
    /// The int properties default to 0 and the bool to false when they are not set; nothing here
    /// checks that DataFileSize or LogFileSize is positive.
    /// </summary>
    public class UpdateDatabaseModel : TemplateModel
    {
        public UpdateDatabaseModel()
        {
        }
        public int DatabaseId
        {
            get;
            set;
        }
        public int OwnerId
        {
            get;
            set;
        }
        public int DataFileSize
        {
            get;
            set;
        }
        public int LogFileSize
        {
            get;
            set;
        }
        public int CResourceId
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to false unless a caller sets it to true.
        /// </summary>
        public bool WebSiteDashBoard
        {
            get;
            set;
        }
    }
    public class AssignUserstoDatabaseModel : TemplateModel
    {
        public AssignUserstoDatabaseModel()
        {
        }
        public int DatabaseId
        {
            get;
            set;
        }
        public int OwnerId
        {
            get;
            set;
        }
        public string DatabaseName
        {
            get;
            set;
        }
        /// <summary>
        /// Holds user names as strings rather than ids, and stays null until a caller assigns a
        /// list.
        /// </summary>
        public List<string> DatabaseUserList
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Numeric filters default to 0 and string filters to null, so within this class an unset
    /// filter cannot be told apart from a filter set to 0.
    /// </summary>
    public class DatabaseSearchModel : PaginationModel
    {
        public DatabaseSearchModel()
        {
        }
        public int DatabaseId
        {
            get;
            set;
        }
        public int UserId
        {
            get;
            set;
        }
        public int OwnerId
        {
            get;
            set;
        }
        public string DatabaseName
        {
            get;
            set;
        }
        public string Provider
        {
            get;
            set;
        }
        public string DatabaseUserName
        {
            get;
            set;
        }
        public string WebsiteName
        {
            get;
            set;
        }
        public int WebsiteId
        {
            get;
            set;
        }
        public int ServerRoleId
        {
            get;
            set;
        }
        public string InstanceName
        {
            get;
            set;
        }
        public string Flag
        {
            get;
            set;
        }
        public int DatabaseUserId
        {
            get;
            set;
        }
        public string OwnerName
        {
            get;
            set;
        }
        public string BasePath
        {
            get;
            set;
        }
        public string ServerName
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Carries the same filters as DatabaseSearchModel except BasePath, and adds OnlyDirectUsers.
    /// </summary>
    public class DatabaseUserSearchModel : PaginationModel
    {
        public DatabaseUserSearchModel()
        {
        }
        public int DatabaseUserId
        {
            get;
            set;
        }
        public int UserId
        {
            get;
            set;
        }
        public int OwnerId
        {
            get;
            set;
        }
        public int WebsiteId
        {
            get;
            set;
        }
        public string DatabaseName
        {
            get;
            set;
        }
        public string DatabaseUserName
        {
            get;
            set;
        }
        public string WebsiteName
        {
            get;
            set;
        }
        public int DatabaseId
        {
            get;
            set;
        }
        public string Provider
        {
            get;
            set;
        }
        public int ServerRoleId
        {
            get;
            set;
        }
        public string InstanceName
        {
            get;
            set;
        }
        public string OwnerName
        {
            get;
            set;
        }
        public string Flag
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to false when no value is set.
        /// </summary>
        public bool OnlyDirectUsers
        {
            get;
            set;
        }
        public string ServerName
        {
            get;
            set;
        }
    }
}
