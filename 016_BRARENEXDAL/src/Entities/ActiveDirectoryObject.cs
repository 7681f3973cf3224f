/*
 * Holds one directory object record as a set of independent get/set properties, plus sort and
 * paging inputs, on top of BusinessBaseObject. No property checks or changes its value, and none
 * reads or updates another, so each value stays as last assigned or at its type default. The
 * MapData override reads nothing from the row it receives, so every property has to be set by the
 * caller directly.
 */
using System;
using BRARENEX.DAL.Core.Base;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Every backing field starts at its language default until assigned: 0 for the int ids and
    /// counters, false for the flags, null for the strings and DateTime.MinValue for the two dates.
    /// An unset DateAdded or OwnerId therefore looks the same, from this class alone, as a stored
    /// minimum or zero.
    /// </summary>
    public class ActiveDirectoryObject : BusinessBaseObject
    {
        int _activeDirectoryObjectId;
        /// <summary>
        /// _objectType backs ActiveDirectoryObjectType only; the auto-property ObjectType further
        /// down keeps its own separate value, so assigning one leaves the other unchanged.
        /// </summary>
        int _objectType;
        int _groupType;
        string _systemName;
        string _displayName;
        string _distinguishedName;
        string _upn;
        string _loginName;
        string _officeLocation;
        bool _isAdSyncUser;
        /// <summary>
        /// Kept as a string, not System.Guid, so no format check happens on assignment; any text,
        /// including empty or null, is accepted.
        /// </summary>
        string _guid;
        string _ou;
        int _ownerId;
        int _organizationId;
        string _email;
        bool _isDisabled;
        bool _isDeleted;
        int _deletedBy;
        int _modifiedBy;
        DateTime _dateModified;
        int _addedBy;
        DateTime _dateAdded;
        string _flag;
        /// <summary>
        /// _sortOrder and _sortBy take free text that is never checked against a column or
        /// direction list, and _currentPage and _pageSize accept zero or negative numbers
        /// unchanged, so any range rule must be applied by whatever reads them.
        /// </summary>
        string _sortOrder;
        string _sortBy;
        int _currentPage;
        int _pageSize;
        int _serverRoleId;

        public int ActiveDirectoryObjectId
        {
            get
            {
                return _activeDirectoryObjectId;
            }

            set
            {
                _activeDirectoryObjectId = value;
            }
        }

        public int ActiveDirectoryObjectType
        {
            get
            {
                return _objectType;
            }

            set
            {
                _objectType = value;
            }
        }

        public int ActiveDirectoryGroupType
        {
            get
            {
                return _groupType;
            }

            set
            {
                _groupType = value;
            }
        }

        public string SystemName
        {
            get
            {
                return _systemName;
            }

            set
            {
                _systemName = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }

            set
            {
                _displayName = value;
            }
        }

        public string DistinguishedName
        {
            get
            {
                return _distinguishedName;
            }

            set
            {
                _distinguishedName = value;
            }
        }

        public string UPN
        {
            get
            {
                return _upn;
            }

            set
            {
                _upn = value;
            }
        }

        public string LoginName
        {
            get
            {
                return _loginName;
            }

            set
            {
                _loginName = value;
            }
        }

        public string OfficeLocation
        {
            get
            {
                return _officeLocation;
            }

            set
            {
                _officeLocation = value;
            }
        }

        public bool IsAdSyncUser
        {
            get
            {
                return _isAdSyncUser;
            }

            set
            {
                _isAdSyncUser = value;
            }
        }

        /// <summary>
        /// Inside this class the plain name Guid resolves to this string property rather than to
        /// the System.Guid type, so code added here that needs the type must write System.Guid
        /// explicitly.
        /// </summary>
        public string Guid
        {
            get
            {
                return _guid;
            }

            set
            {
                _guid = value;
            }
        }

        public string OU
        {
            get
            {
                return _ou;
            }

            set
            {
                _ou = value;
            }
        }

        public int OwnerId
        {
            get
            {
                return _ownerId;
            }

            set
            {
                _ownerId = value;
            }
        }

        public int OrganizationId
        {
            get
            {
                return _organizationId;
            }

            set
            {
                _organizationId = value;
            }
        }

        public string Email
        {
            get
            {
                return _email;
            }

            set
            {
                _email = value;
            }
        }

        public bool IsDisabled
        {
            get
            {
                return _isDisabled;
            }

            set
            {
                _isDisabled = value;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }

            set
            {
                _isDeleted = value;
            }
        }

        public int DeletedBy
        {
            get
            {
                return _deletedBy;
            }

            set
            {
                _deletedBy = value;
            }
        }

        public int ModifiedBy
        {
            get
            {
                return _modifiedBy;
            }

            set
            {
                _modifiedBy = value;
            }
        }

        /// <summary>
        /// DateModified is a DateTime while LastUpdated below is a string; the two are stored
        /// separately and nothing here keeps them in step.
        /// </summary>
        public DateTime DateModified
        {
            get
            {
                return _dateModified;
            }

            set
            {
                _dateModified = value;
            }
        }

        public int AddedBy
        {
            get
            {
                return _addedBy;
            }

            set
            {
                _addedBy = value;
            }
        }

        public DateTime DateAdded
        {
            get
            {
                return _dateAdded;
            }

            set
            {
                _dateAdded = value;
            }
        }

        public string Flag
        {
            get
            {
                return _flag;
            }

            set
            {
                _flag = value;
            }
        }

        public string SortOrder
        {
            get
            {
                return _sortOrder;
            }

            set
            {
                _sortOrder = value;
            }
        }

        public string SortBy
        {
            get
            {
                return _sortBy;
            }

            set
            {
                _sortBy = value;
            }
        }

        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }

            set
            {
                _currentPage = value;
            }
        }

        public int PageSize
        {
            get
            {
                return _pageSize;
            }

            set
            {
                _pageSize = value;
            }
        }

        public int ServerRoleId
        {
            get
            {
                return _serverRoleId;
            }

            set
            {
                _serverRoleId = value;
            }
        }
        /// <summary>
        /// These four auto-properties have no named backing field; CompanyId sits beside
        /// OrganizationId and is stored independently of it.
        /// </summary>
        public int CompanyId { get; set; }
        public string LastUpdated { get; set; }
        public int ObjectType { get; set; }
        public int ParentId { get; set; }


        /// <summary>
        /// Returns true for any row, including null, because the row is never read; no property is
        /// filled from its columns, so after the call the object still holds whatever values were
        /// set before.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
