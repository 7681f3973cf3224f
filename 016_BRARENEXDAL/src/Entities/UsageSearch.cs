/*
 * Carries the filter, sort and paging inputs of a usage search as a change-tracked object that
 * implements IPagedRequest. Each setter stores its value and sets the inherited HasChanges flag
 * only when the value actually differs, using the same pattern as the billing configuration
 * entity.
 */
using Contracts;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The class declares no mapping code of its own, so its values arrive only through the setters
    /// below.
    /// </summary>
    public class UsageSearch : BusinessBaseObject, IPagedRequest
    {
        #region | DEFAULT PROPS |

        int _ownerid;
        string _flag;
        /// <summary>
        /// Starts at 0 until assigned. The setter accepts any int, including zero and negatives,
        /// without a range check.
        /// </summary>
        int _months;
        string _username;
        string _modulename;
        string _sortorder;
        string _sortby;
        int _currentpage;
        int _pagesize;

        public int OwnerId
        {
            get { return _ownerid; }
            set
            {
                if (_ownerid != value)
                {
                    _ownerid = value;
                    HasChanges = true;
                }
            }
        }

        public string Flag
        {
            get { return _flag; }
            set
            {
                // String != compares contents ordinally, so null and string.Empty count as
                // different. On a new object, whose string fields start null, assigning null is
                // not a change.
                if (_flag != value)
                {
                    _flag = value;
                    HasChanges = true;
                }
            }
        }

        public int Months
        {
            get { return _months; }
            set
            {
                if (_months != value)
                {
                    _months = value;
                    HasChanges = true;
                }
            }
        }

        public string UserName
        {
            get { return _username; }
            set
            {
                if (_username != value)
                {
                    _username = value;
                    HasChanges = true;
                }
            }
        }

        public string ModuleName
        {
            get { return _modulename; }
            set
            {
                if (_modulename != value)
                {
                    _modulename = value;
                    HasChanges = true;
                }
            }
        }

        public string SortOrder
        {
            get { return _sortorder; }
            set
            {
                if (_sortorder != value)
                {
                    _sortorder = value;
                    HasChanges = true;
                }
            }
        }

        public string SortBy
        {
            get { return _sortby; }
            set
            {
                if (_sortby != value)
                {
                    _sortby = value;
                    HasChanges = true;
                }
            }
        }

        public int CurrentPage
        {
            get { return _currentpage; }
            set
            {
                // CurrentPage and PageSize both start at 0 and are stored exactly as given, with
                // no check that the page size is positive.
                if (_currentpage != value)
                {
                    _currentpage = value;
                    HasChanges = true;
                }
            }
        }

        public int PageSize
        {
            get { return _pagesize; }
            set
            {
                if (_pagesize != value)
                {
                    _pagesize = value;
                    HasChanges = true;
                }
            }
        }
        #endregion
    }
}
