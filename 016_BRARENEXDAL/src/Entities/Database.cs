/*
 * Holds one database record as a plain set of values. Each private field backs one read-write
 * property, and a second group of auto-properties carries what an import read from the instance.
 * Nothing here validates, converts or links values, so whatever a caller assigns is what a later
 * reader gets back. Unassigned members keep the language defaults (0, null, false), and values
 * arrive only through the setters.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class Database : BusinessBaseObject
    {
        #region fields
        /// <summary>
        /// Identifier fields default to 0 until set, and no setter checks its value, so 0 cannot be
        /// told apart from an id that was never assigned.
        /// </summary>
        private int _databaseId;
        private int _ownerId;
        private string _ownerName;
     
        private string _databaseName;
        private string _provider;
        private string _databaseUserName;
        private string _password;
        private string _databasePath;
        private int _websiteId;
        private int _databaseServerId;
        private int _webServerId;
        private string _websiteName;
        private string _instanceName;
        private int _serverRoleId;
        /// <summary>
        /// Disk usage is kept as decimal, while the import sizes further down are double. C# has no
        /// implicit conversion between decimal and double, so mixing the two in arithmetic needs an
        /// explicit cast.
        /// </summary>
        private decimal _diskSpaceUsage;
        /// <summary>
        /// Data and log file sizes are whole numbers with no unit enforced here, and a zero or
        /// negative value is stored unchanged.
        /// </summary>
        private int _dataFileSize;
        private int _logFileSize;
        /// <summary>
        /// AddedBy and ModifiedBy are nullable, so an unset author stays null rather than 0.
        /// DatabaseUser keeps the same pair as plain int and turns empty text into 0, so copying
        /// between the two classes has to decide how null maps.
        /// </summary>
        private int? _addedBy;
        private int? _modifiedBy;
        /// <summary>
        /// Sort and paging values sit on the same object as the record data and are not bounded, so
        /// a PageSize of 0 or a negative CurrentPage is kept as given.
        /// </summary>
        private string _sortOrder;
        private string _sortBy;
        private int _currentPage;
        private int _pageSize;
        private int _cResourceId;
        private int _databaseUserId;
        private string _flag;
        private bool _deleteFlag;
        private string _serverName;
        #endregion

        #region properties
        public int DatabaseId
        {
            get { return _databaseId; }
            set { _databaseId = value; }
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

        public string DatabaseUserName
        {
            get { return _databaseUserName; }
            set { _databaseUserName = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string DatabasePath
        {
            get { return _databasePath; }
            set { _databasePath = value; }
        }

        public int WebsiteId
        {
            get { return _websiteId; }
            set { _websiteId = value; }
        }

        public int DatabaseServerId
        {
            get { return _databaseServerId; }
            set { _databaseServerId = value; }
        }

        public int WebServerId
        {
            get { return _webServerId; }
            set { _webServerId = value; }
        }

        public string WebsiteName
        {
            get { return _websiteName; }
            set { _websiteName = value; }
        }

        public string InstanceName
        {
            get { return _instanceName; }
            set { _instanceName = value; }
        }

        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }

        public decimal DiskSpaceUsage
        {
            get { return _diskSpaceUsage; }
            set { _diskSpaceUsage = value; }
        }

        public int DataFileSize
        {
            get { return _dataFileSize; }
            set { _dataFileSize = value; }
        }

        public int LogFileSize
        {
            get { return _logFileSize; }
            set { _logFileSize = value; }
        }

        public int? AddedBy
        {
            get { return _addedBy; }
            set { _addedBy = value; }
        }

        public int? ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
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

        public int CResourceId
        {
            get { return _cResourceId; }
            set { _cResourceId = value; }
        }

        public int DatabaseUserId
        {
            get { return _databaseUserId; }
            set { _databaseUserId = value; }
        }

        public string Flag
        {
            get { return _flag; }
            set { _flag = value; }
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
        #endregion


        /// <summary>
        /// What an import read from the instance: whether it is the instance's master database,
        /// the instance's answer, the files' size limits (bytes), the schema's and endpoint's
        /// states, and the row's status, description and times.
        /// </summary>
        public int? IsMaster { get; set; }
        public string SuccessSql { get; set; }
        /// <summary>
        /// The two maximum sizes and TotalAttachmentSize are double, so large byte counts keep
        /// their magnitude but can lose exactness above 2^53 (about 9.0e15).
        /// </summary>
        public double MaxMdfSize { get; set; }
        public double MaxLdfSize { get; set; }
        public int SchemaStatusLookupCodeId { get; set; }
        public int EndPointStatusLookupCodeId { get; set; }
        public double TotalAttachmentSize { get; set; }
        public string DatabaseDescription { get; set; }
        public int StatusCodeId { get; set; }
        /// <summary>
        /// Both times are nullable DateTimeOffset, so an unknown time is null and a known one
        /// carries its UTC offset with it.
        /// </summary>
        public DateTimeOffset? CreatedDate { get; set; }
        public DateTimeOffset? ModifiedDate { get; set; }

        /// <summary>
        /// Returns true for any row, including null, without reading a column, so calling it leaves
        /// every property as it was before the call.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
