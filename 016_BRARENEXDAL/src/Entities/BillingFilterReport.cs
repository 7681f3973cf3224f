/*
 * Carries one saved billing report filter entry, with its user, group, names, URLs, display
 * position and default flag, together with sort and paging settings. It declares IPagedRequest, so
 * it can be passed where that contract is expected. Every property is a direct get/set over its
 * own field with no checks, and MapData ignores its row, so values come only from direct
 * assignment.
 */
using BRARENEX.DAL.Core.Base;
using System.Data;
using Contracts;

namespace BRARENEX.DAL.Entities
{
    public class BillingFilterReport : BusinessBaseObject, IPagedRequest
    {
        /// <summary>
        /// Unassigned, the ids, DisplayIndex, CurrentPage and PageSize read as 0, IsDefault as
        /// false and every string as null.
        /// </summary>
        int _billingFilterReportId;
        /// <summary>
        /// _userid backs UserId; UserName is held separately and is never looked up from or checked
        /// against the id.
        /// </summary>
        int _userid;
        int _billingReportGroupId;
        string _userName;
        string _reportName;
        string _displayName;
        string _reportDescription;
        /// <summary>
        /// FilterUrl and ReportUrl are plain strings with no URL parsing, so relative paths, empty
        /// text or malformed values are stored exactly as given.
        /// </summary>
        string _filterUrl;
        string _reportUrl;
        int _displayIndex;
        /// <summary>
        /// IsDefault is a per-object flag; nothing in this class stops several entries for the same
        /// UserId from all being set true.
        /// </summary>
        bool _isDefault;
        string _sortOrder;
        string _sortBy;
        int _currentPage;
        int _pageSize;

        public int BillingFilterReportId
        {
            get
            {
                return _billingFilterReportId;
            }

            set
            {
                _billingFilterReportId = value;
            }
        }

        public int UserId
        {
            get
            {
                return _userid;
            }

            set
            {
                _userid = value;
            }
        }

        public int BillingReportGroupId
        {
            get
            {
                return _billingReportGroupId;
            }

            set
            {
                _billingReportGroupId = value;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }

            set
            {
                _userName = value;
            }
        }

        public string ReportName
        {
            get
            {
                return _reportName;
            }

            set
            {
                _reportName = value;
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

        public string ReportDescription
        {
            get
            {
                return _reportDescription;
            }

            set
            {
                _reportDescription = value;
            }
        }

        public string FilterUrl
        {
            get
            {
                return _filterUrl;
            }

            set
            {
                _filterUrl = value;
            }
        }

        public string ReportUrl
        {
            get
            {
                return _reportUrl;
            }

            set
            {
                _reportUrl = value;
            }
        }

        /// <summary>
        /// DisplayIndex takes any int, including negatives or values repeated across entries; any
        /// ordering by it happens outside this class.
        /// </summary>
        public int DisplayIndex
        {
            get
            {
                return _displayIndex;
            }

            set
            {
                _displayIndex = value;
            }
        }

        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }

            set
            {
                _isDefault = value;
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

        /// <summary>
        /// Returns true for any row, including null, without reading it, so the entry keeps its
        /// previously assigned values.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
