/*
 * Holds one database user record. It is either built empty and filled through setters, or built
 * from a procedure row by the seven-argument constructor, which turns the creator and updater ids
 * from text into ints through ToUserId. Setters do not validate anything.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class DatabaseUser : BusinessBaseObject
    {
        public DatabaseUser()
        {
        }

        /// <summary>
        /// From a row of the procedures, which return the user ids as text; empty text is no user (0).
        /// </summary>
        public DatabaseUser(int id, int dbId, int userAccountId, DateTime createOn, string createdBy, DateTime updatedOn, string updatedBy)
        {
            // The id becomes DatabaseUserId and dbId goes to DbId, not DatabaseId, so after this
            // constructor DatabaseId still reads 0 unless a caller sets it.
            DatabaseUserId = id;
            DbId = dbId;
            UserAccountId = userAccountId;
            CreateOn = createOn;
            // If either text id cannot be parsed, the exception leaves the constructor, so no
            // half-built object reaches the caller.
            AddedBy = ToUserId(createdBy);
            UpdatedOn = updatedOn;
            ModifiedBy = ToUserId(updatedBy);
        }

        /// <summary>
        /// Maps null or empty text to 0 and parses anything else with int.Parse. "42" gives 42, and
        /// " 42 " also gives 42, since surrounding spaces are allowed. Whitespace-only "   " passes
        /// the empty check and throws FormatException, "abc" throws FormatException, and
        /// "3000000000" throws OverflowException because it exceeds int.MaxValue.
        /// </summary>
        private static int ToUserId(string userId)
        {
            return string.IsNullOrEmpty(userId) ? 0 : int.Parse(userId);
        }

        #region fields
        private int _databaseUserId;
        private int _databaseId;
        private string _databaseUserName;
        private int _ownerId;
        private string _ownerName;
        private string _webSiteName;
        private string _databaseName;
        private string _provider;
        /// <summary>
        /// AddedBy and ModifiedBy are plain int, so 0 stands both for empty text from the
        /// constructor and for a value never set.
        /// </summary>
        private int _addedBy;
        private int _modifiedBy;
        private int _websiteId;
        private string _sortOrder;
        private string _sortBy;
        private int _currentPage;
        private int _pageSize;
        private string _flag;
        private int _serverRoleId;
        private string _instanceName;
        private bool _deleteFlag;
        private string _serverName;
        /// <summary>
        /// OnlyDirectUsers is stored like the other options and defaults to false, and nothing in
        /// this class reads it.
        /// </summary>
        private bool _onlyDirectUsers;

        #endregion

        #region properties

        public int DatabaseUserId
        {
            get { return _databaseUserId; }
            set { _databaseUserId = value; }
        }

        public int DatabaseId
        {
            get { return _databaseId; }
            set { _databaseId = value; }
        }

        public string DatabaseUserName
        {
            get { return _databaseUserName; }
            set { _databaseUserName = value; }
        }

        public int OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }

        public string OwnerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }

        public string WebsiteName
        {
            get { return _webSiteName; }
            set { _webSiteName = value; }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        public string Provider
        {
            get { return _provider; }
            set { _provider = value; }
        }

        public int AddedBy
        {
            get { return _addedBy; }
            set { _addedBy = value; }
        }

        public int ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }

        public int WebsiteId
        {
            get { return _websiteId; }
            set { _websiteId = value; }
        }

        public string SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        public string SortBy
        {
            get { return _sortBy; }
            set { _sortBy = value; }
        }

        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        public string Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }

        public string InstanceName
        {
            get { return _instanceName; }
            set { _instanceName = value; }
        }

        public bool DeleteFlag
        {
            get { return _deleteFlag; }
            set { _deleteFlag = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        public bool OnlyDirectUsers
        {
            get { return _onlyDirectUsers; }
            set { _onlyDirectUsers = value; }
        }
        #endregion
        /// <summary>
        /// CreateOn and UpdatedOn are non-nullable DateTime, so the parameterless constructor
        /// leaves them at DateTime.MinValue.
        /// </summary>
        public DateTime CreateOn { get; set; }
        public int DbId { get; set; }
        public DateTime UpdatedOn { get; set; }
        public int UserAccountId { get; set; }



        /// <summary>
        /// Returns true without reading the row, so calling it changes no property, and a row
        /// passed here never overrides what the constructor or setters put in.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
