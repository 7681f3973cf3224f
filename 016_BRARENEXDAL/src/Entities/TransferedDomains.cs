/*
 * Holds one domain transfer order: its ids, order date, price, status, domain, registrant and user
 * names, test and deleted flags, audit ids, and sort and paging values. Each member is a plain
 * get/set pair over a private field with no validation or conversion. Strings start empty, numbers
 * at zero, flags false and audit ids null, and MapData returns success without reading the row, so
 * the object changes only through its setters.
 */
namespace BRARENEX.DAL.Entities
{

    public class TransferedDomains : Core.Base.BusinessBaseObject
    {
        #region Members

        private int mTransferId;
        private int mRegistrantId;
        private int mTransferOrderId;
        /// <summary>
        /// The order date is kept as a string and is never parsed here, so its format is whatever
        /// the caller assigns; it starts empty.
        /// </summary>
        private string mTransferOrderDate = string.Empty;
        /// <summary>
        /// The price is a double with no rounding or range check, and it reads zero until set.
        /// </summary>
        private double mTransferPrice;
        /// <summary>
        /// Status is free text, and no value is checked against a fixed set; it starts empty.
        /// </summary>
        private string mStatus = string.Empty;
        private bool mUseHostSettings;
        private string mDomainName = string.Empty;
        private string mRegistrantName = string.Empty;
        private string mUserName = string.Empty;
        private int mUserId;
        /// <summary>
        /// IsTest and IsDeleted start false. IsDeleted and DeletedBy are set apart, so marking the
        /// record deleted does not fill in who deleted it, nor the other way round.
        /// </summary>
        private bool mIsTest;
        private bool mIsDeleted;
        /// <summary>
        /// The audit ids are nullable, so null can mean not set apart from user id zero.
        /// </summary>
        private int? mAddedBy;
        private int? mModifiedBy;
        private int? mDeletedBy;
        /// <summary>
        /// The sort strings start empty rather than null, and the paging ints start at zero.
        /// </summary>
        private string mSortOrder = string.Empty;
        private string mSortBy = string.Empty;
        private int mCurrentPage;
        private int mPageSize;

        #endregion

        #region Properties
        public int TransferId
        {
            get { return mTransferId; }
            set { mTransferId = value; }
        }

        public int RegistrantId
        {
            get { return mRegistrantId; }
            set { mRegistrantId = value; }
        }

        public int TransferOrderId
        {
            get { return mTransferOrderId; }
            set { mTransferOrderId = value; }
        }

        public string TransferOrderDate
        {
            get { return mTransferOrderDate; }
            set { mTransferOrderDate = value; }
        }

        public double TransferPrice
        {
            get { return mTransferPrice; }
            set { mTransferPrice = value; }
        }

        public string Status
        {
            get { return mStatus; }
            set { mStatus = value; }
        }

        public bool UseHostSettings
        {
            get { return mUseHostSettings; }
            set { mUseHostSettings = value; }
        }

        public string DomainName
        {
            get { return mDomainName; }
            set { mDomainName = value; }
        }

        public string RegistrantName
        {
            get { return mRegistrantName; }
            set { mRegistrantName = value; }
        }

        public string UserName
        {
            get { return mUserName; }
            set { mUserName = value; }
        }

        public int UserId
        {
            get { return mUserId; }
            set { mUserId = value; }
        }

        public bool IsTest
        {
            get { return mIsTest; }
            set { mIsTest = value; }
        }

        public bool IsDeleted
        {
            get { return mIsDeleted; }
            set { mIsDeleted = value; }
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

        /// <summary>
        /// The constructor does nothing, so a new instance holds only the defaults from the field
        /// initializers.
        /// </summary>
        public TransferedDomains()
        {

        }

        #endregion

        #region Overriden_Methods

        /// <summary>
        /// Returns true for any row, even null, because the row is never dereferenced; mapping
        /// leaves every property as it was.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }

        #endregion
    }
}
