/*
 * Holds one registrant-privacy record for a domain registration as plain get/set properties over
 * private fields, with sort and paging values kept alongside. Nothing here validates or converts a
 * value. MapData, the base class hook that takes a DataRow, reports success without reading the
 * row, so values arrive only through the setters.
 */
namespace BRARENEX.DAL.Entities
{
    public class DomainRegistrantPrivacy : Core.Base.BusinessBaseObject
    {
        #region Members

        private int mRegistrantPrivacyId;
        private int mUserId;
        private int mDomainRegId;
        /// <summary>
        /// Both prices are doubles, so amounts are held as binary floating-point values; no
        /// rounding or range check is applied, and each reads zero until set.
        /// </summary>
        private double mRegistrationPrice;
        private double mRenewalPrice;
        /// <summary>
        /// The audit ids are nullable, so null can mean not set apart from a real user id of zero;
        /// all three start as null.
        /// </summary>
        private int? mAddedBy;
        private int? mModifiedBy;
        private int? mDeletedBy;
        /// <summary>
        /// The sort strings start as empty rather than null, so reading them before assignment
        /// gives an empty string; the paging ints start at zero.
        /// </summary>
        private string mSortOrder = string.Empty;
        private string mSortBy = string.Empty;
        private int mCurrentPage;
        private int mPageSize;

        #endregion

        #region Properties

        public int RegistrantPrivacyId
        {
            get { return mRegistrantPrivacyId; }
            set { mRegistrantPrivacyId = value; }
        }

        public int UserId
        {
            get { return mUserId; }
            set { mUserId = value; }
        }

        public int DomainRegId
        {
            get { return mDomainRegId; }
            set { mDomainRegId = value; }
        }

        public double RegistrationPrice
        {
            get { return mRegistrationPrice; }
            set { mRegistrationPrice = value; }
        }

        public double RenewalPrice
        {
            get { return mRenewalPrice; }
            set { mRenewalPrice = value; }
        }

        public int? AddedBy
        {
            set { mAddedBy = value; }
            get { return mAddedBy; }
        }

        public int? ModifiedBy
        {
            set { mModifiedBy = value; }
            get { return mModifiedBy; }
        }

        public int? DeletedBy
        {
            set { mDeletedBy = value; }
            get { return mDeletedBy; }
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

        public DomainRegistrantPrivacy()
        {

        }

        #endregion

        #region Overriden_Methods

        /// <summary>
        /// Returns true for any row, even null, because the row is never dereferenced; every
        /// property keeps the value it had before the call.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }

        #endregion
    }
}
