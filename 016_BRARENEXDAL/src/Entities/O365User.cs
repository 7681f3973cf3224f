/*
 * Holds one O365 user record as a plain property bag, with no validation or conversion of any
 * value. The upper block of properties each read and write their own private field, and the later
 * block uses auto-properties. Alongside the user, organization, mailbox and subscription data, the
 * class carries query settings (ExactMatch, SortBy, SortOrder, CurrentPage, PageSize), so one
 * instance can act both as a record and as a filter-and-paging request passed as an IPagedRequest.
 * Values can be set in any order, and members left unset keep the C# defaults of 0, false or null.
 */
using System;
using System.Data;
using Contracts;

namespace BRARENEX.DAL.Entities
{
    public class O365User : BRARENEX.DAL.Core.Base.BusinessBaseObject, IPagedRequest
    {
        #region Instance Variables
        private int mO365UserId;
        private string mUserName;
        private string mDisplayName;
        private string mPassword;
        private string mFirstName;
        private string mLastName;
        private int mMailDomainId;
        private int mOwnerId;
        private int mOrganizationId;
        private string mOrganizationName;
        private int mMailboxId;
        private int mResourceId;
        private int mServerRoleId;
        private string mMSOLId;
        private string mMailDomainName;
        private bool mIsDeleted;
        /// <summary>
        /// O365SubscriptionIds and O365OfferIds are single strings, so any several ids they hold
        /// are packed and parsed outside this class; nothing here splits them.
        /// </summary>
        private string mO365SubscriptionIds;
        private string mO365OfferIds;
        /// <summary>
        /// AddedBy and ModifiedBy are nullable so "not set" stays distinct from an id of 0.
        /// DeletedBy is a plain int, so it reads 0 when unset and cannot show that difference.
        /// </summary>
        private int? mAddedBy;
        private int? mModifiedBy;
        private int mDeletedBy;
        private string mDeletedSubscriptionId;
        private bool mIsDefault;
        private bool mIsGlobalAdmin;
        /// <summary>
        /// ExactMatch, SortOrder and SortBy are kept exactly as given, with no check here on which
        /// column names or sort directions are accepted.
        /// </summary>
        private bool mExactMatch;
        private string mSortOrder;
        private string mSortBy;

        /// <summary>
        /// CurrentPage and PageSize are 0 until assigned, because the empty constructor sets no
        /// starting values.
        /// </summary>
        private int mCurrentPage;
        private int mPageSize;

        private string mFlag;
        #endregion
        #region Public Properties
        public int O365UserId { get { return mO365UserId; } set { mO365UserId = value; } }
        public string UserName { get { return mUserName; } set { mUserName = value; } }
        public string DisplayName { get { return mDisplayName; } set { mDisplayName = value; } }
        public string Password { get { return mPassword; } set { mPassword = value; } }
        public string FirstName { get { return mFirstName; } set { mFirstName = value; } }
        public string LastName { get { return mLastName; } set { mLastName = value; } }
        public int MailDomainId { get { return mMailDomainId; } set { mMailDomainId = value; } }
        public int OwnerId { get { return mOwnerId; } set { mOwnerId = value; } }
        public int OrganizationId { get { return mOrganizationId; } set { mOrganizationId = value; } }
        public string OrganizationName { get { return mOrganizationName; } set { mOrganizationName = value; } }
        public int MailboxId { get { return mMailboxId; } set { mMailboxId = value; } }
        public int ResourceId { get { return mResourceId; } set { mResourceId = value; } }
        public int ServerRoleId { get { return mServerRoleId; } set { mServerRoleId = value; } }
        public string MSOLId { get { return mMSOLId; } set { mMSOLId = value; } }
        public string MailDomainName { get { return mMailDomainName; } set { mMailDomainName = value; } }
        public bool IsDeleted { get { return mIsDeleted; } set { mIsDeleted = value; } }
        public string O365SubscriptionIds { get { return mO365SubscriptionIds; } set { mO365SubscriptionIds = value; } }
        public string O365OfferIds { get { return mO365OfferIds; } set { mO365OfferIds = value; } }
        /// <summary>
        /// Nullable&lt;int&gt; is the same type as int?, so these properties match the fields they
        /// wrap without any conversion.
        /// </summary>
        public Nullable<int> AddedBy { get { return mAddedBy; } set { mAddedBy = value; } }
        public Nullable<int> ModifiedBy { get { return mModifiedBy; } set { mModifiedBy = value; } }
        public int DeletedBy { get { return mDeletedBy; } set { mDeletedBy = value; } }
        public string DeletedSubscriptionId { get { return mDeletedSubscriptionId; } set { mDeletedSubscriptionId = value; } }
        public bool IsDefault { get { return mIsDefault; } set { mIsDefault = value; } }
        public bool IsGlobalAdmin { get { return mIsGlobalAdmin; } set { mIsGlobalAdmin = value; } }
        public bool ExactMatch { get { return mExactMatch; } set { mExactMatch = value; } }
        public string SortOrder { get { return mSortOrder; } set { mSortOrder = value; } }
        public string SortBy { get { return mSortBy; } set { mSortBy = value; } }
        public int CurrentPage { get { return mCurrentPage; } set { mCurrentPage = value; } }
        public int PageSize { get { return mPageSize; } set { mPageSize = value; } }
        public string Flag { get { return mFlag; } set { mFlag = value; } }
        #endregion
        #region Constructor
        public O365User()
        {
        }

        #endregion

        /// <summary>
        /// From here on the properties are auto-implemented, so they have no m-prefixed backing
        /// field in the block above. StartDate and EndDate read DateTime.MinValue when never set.
        /// </summary>
        public string DataSourceCode { get; set; }
        public int EasyODMSubscriptionId { get; set; }
        public string Email { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsAdmin { get; set; }
        public string LicensesAssignment { get; set; }
        public string MailAdminDatabaseName { get; set; }
        public string MailAdminServer { get; set; }
        public int MicrosoftOnlineServicesId { get; set; }
        public int O365ObjectId { get; set; }
        public string Office365Identifier { get; set; }
        public DateTime StartDate { get; set; }
        public string UsageLocation { get; set; }
        public string UserPrincipalName { get; set; }

        #region Public Methods

        public override bool MapData(DataRow row)
        {
            return true;
        }

        #endregion
    }
}
