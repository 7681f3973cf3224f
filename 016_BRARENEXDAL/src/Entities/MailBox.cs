/*
 * Carries one mailbox record, together with sort and paging settings, as settable properties over
 * private fields on a BusinessBaseObject subclass. Most string fields start as empty strings, but
 * ForwardAddress and Flag start as null, so code that reads those two must handle null. MapData
 * leaves every field untouched and returns true, so a filled-in object depends entirely on the
 * caller assigning its properties.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class MailBox : BusinessBaseObject
    {
        int _mailBoxId;
        string _mailBoxName = string.Empty;
        int _ownerId;
        int _serverRoleId;
        int _mailDomainId;
        int _mailBoxSize;
        int _cResourceId;
        string _password = string.Empty;
        string _providerName = string.Empty;
        string _mailDomainName = string.Empty;
        /// <summary>
        /// Nullable, so null means no user is recorded, which is distinct from a user id of zero;
        /// _modifiedBy follows the same rule.
        /// </summary>
        int? _addedBy;
        int? _modifiedBy;
        /// <summary>
        /// Starts as null, unlike the empty-string fields declared above it.
        /// </summary>
        string _forwardAddress;
        bool _isDomainAdmin;
        /// <summary>
        /// This field and the three after it describe how a list request is sorted and paged, not
        /// the mailbox itself; CurrentPage and PageSize start at zero.
        /// </summary>
        string _sortOrder = string.Empty;
        string _sortBy = string.Empty;
        int _currentPage;
        int _pageSize;
        string _flag;

        public int MailBoxId
        {
            get{ return _mailBoxId; }
            set{ _mailBoxId = value; }
        }
        public string MailBoxName
        {
            get{ return _mailBoxName; }
            set{ _mailBoxName = value; }
        }
        public int OwnerId
        {
            get{ return _ownerId; }
            set{ _ownerId = value; }
        }
        public int ServerRoleId
        {
            get{ return _serverRoleId; }
            set{ _serverRoleId = value; }
        }
        public int MailDomainId
        {
            get{ return _mailDomainId; }
            set{ _mailDomainId = value; }
        }
        public int MailBoxSize
        {
            get{ return _mailBoxSize; }
            set{ _mailBoxSize = value; }
        }
        public int CResourceId
        {
            get{ return _cResourceId; }
            set{ _cResourceId = value; }
        }
        public string Password
        {
            get{ return _password; }
            set{ _password = value; }
        }
        public string ProviderName
        {
            get{ return _providerName; }
            set{ _providerName = value; }
        }
        public string MailDomainName
        {
            get{ return _mailDomainName; }
            set{ _mailDomainName = value; }
        }
        public int? AddedBy
        {
            set { _addedBy = value; }
            get { return _addedBy; }
        }
        public int? ModifiedBy
        {
            set { _modifiedBy = value; }
            get { return _modifiedBy; }
        }
        public string ForwardAddress
        {
            get{ return _forwardAddress; }
            set{ _forwardAddress = value; }
        }
        public bool IsDomainAdmin
        {
            get{ return _isDomainAdmin; }
            set{ _isDomainAdmin = value; }
        }
        public string SortOrder
        {
            get { return _sortOrder; }
            set { this._sortOrder = value; }
        }

        public string SortBy
        {
            get { return _sortBy; }
            set { this._sortBy = value; }
        }

        public int CurrentPage
        {
            get { return _currentPage; }
            set { this._currentPage = value; }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set { this._pageSize = value; }
        }

        public string Flag
        {
            get { return _flag; }
            set { this._flag = value; }
        }

        /// <summary>
        /// Returns true whatever row is passed, null included, since the row is never read and no
        /// field changes.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
