/*
 * Carries one link between a permission category and a permission, with its parent id, caption,
 * owner, user role, an IsModified flag, and sort and paging values. The type is declared as
 * implementing Contracts.IPagedRequest, so it can be passed wherever that contract is expected.
 * All members are plain get/set pairs over private fields, and MapData returns success without
 * reading the row it is given.
 */
namespace BRARENEX.DAL.Entities
{
    public class PermissionCategoryPermissions : Core.Base.BusinessBaseObject, Contracts.IPagedRequest
    {
        #region Members

        private int mCategory2PermissionId;
        private int mCategoryId;
        private int mPermissionId;
        private int mParentId;
        /// <summary>
        /// Unlike the sort strings, Caption has no initializer, so it reads as null until a value
        /// is assigned.
        /// </summary>
        private string mCaption;
        private int mOwnerId;
        private int mUserRoleId;
        /// <summary>
        /// IsModified is only stored; no setter here changes it when another property changes, so
        /// whoever edits the object has to set it.
        /// </summary>
        private bool mIsModified;
        /// <summary>
        /// SortOrder and SortBy start empty rather than null, and CurrentPage and PageSize start at
        /// zero until a caller sets them.
        /// </summary>
        private string mSortOrder = string.Empty;
        private string mSortBy = string.Empty;
        private int mCurrentPage;
        private int mPageSize;

        #endregion

        #region Properties

        public int Category2PermissionId
        {
            get { return mCategory2PermissionId; }
            set { mCategory2PermissionId = value; }
        }

        public int CategoryId
        {
            get { return mCategoryId; }
            set { mCategoryId = value; }
        }

        public int PermissionId
        {
            get { return mPermissionId; }
            set { mPermissionId = value; }
        }

        public int ParentId
        {
            get { return mParentId; }
            set { mParentId = value; }
        }

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value; }
        }

        public int OwnerId
        {
            get { return mOwnerId; }
            set { mOwnerId = value; }
        }

        public int UserRoleId
        {
            get { return mUserRoleId; }
            set { mUserRoleId = value; }
        }

        public bool IsModified
        {
            get { return mIsModified; }
            set { mIsModified = value; }
        }

        public string SortOrder
        {
            get { return mSortOrder; }
            set { mSortOrder = value; }
        }

        public string SortBy
        {
            get { return mSortBy; }
            set { mSortBy = value; }
        }

        public int CurrentPage
        {
            get { return mCurrentPage; }
            set { mCurrentPage = value; }
        }

        public int PageSize
        {
            get { return mPageSize; }
            set { mPageSize = value; }
        }
        #endregion

        #region Constructors

        public PermissionCategoryPermissions()
        {

        }

        #endregion

        #region Overriden_Methods

        /// <summary>
        /// Returns true for any row, even null, without reading a column, so a call leaves all
        /// properties as they were.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }

        #endregion
    }
}
