using System;
using System.Data;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Business entity class for O365Subscription
    /// </summary>
    public class O365Subscription : BusinessBaseObject
    {
        #region Fields

        /// <summary>
        /// All fields start at their language defaults: 0, null or false.
        /// </summary>
        private int o365SubscriptionId;
        private int organizationId;
        private int resourceId;
        /// <summary>
        /// Quantity and ConsumedQuantity are independent ints. Neither setter checks that one stays
        /// within the other or that either is non-negative.
        /// </summary>
        private int quantity;
        private bool isActive;
        private string subscriptionMSOLId;
        private bool isDeleted;
        private int ownerId;
        private string flag;
        private string systemName;
        private int consumedQuantity;
        private string resourceName;
        private bool isUsageBased;
        private string sortBy;
        private string sortOrder;
        /// <summary>
        /// CurrentPage, PageSize and TotalRecords hold listing state. TotalRecords is a plain value
        /// and is not calculated from the other two.
        /// </summary>
        private int currentPage;
        private int pageSize;
        private int totalRecords;
        /// <summary>
        /// DateAdded, PurchaseDate and ExpireDate are non-nullable. An unset date reads as
        /// DateTime.MinValue instead of null.
        /// </summary>
        private DateTime dateAdded;
        private string recurringMode;
        /// <summary>
        /// Nothing here requires PurchaseDate to fall before ExpireDate, so either order can be
        /// stored.
        /// </summary>
        private DateTime purchaseDate;
        private DateTime expireDate;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public O365Subscription() { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// O365SubscriptionId
        /// </summary>
        public int O365SubscriptionId
        {
            get { return this.o365SubscriptionId; }
            set { this.o365SubscriptionId = value; }
        } // End Property O365SubscriptionId
        
        /// <summary>
        /// OrganizationId
        /// </summary>
        public int OrganizationId
        {
            get { return this.organizationId; }
            set { this.organizationId = value; }
        } // End Property OrganizationId
        
        /// <summary>
        /// ResourceId
        /// </summary>
        public int ResourceId
        {
            get { return this.resourceId; }
            set { this.resourceId = value; }
        } // End Property ResourceId
        
        /// <summary>
        /// Quantity
        /// </summary>
        public int Quantity
        {
            // Quantity accepts any int value, including 0 and negative numbers.
            get { return this.quantity; }
            set { this.quantity = value; }
        } // End Property Quantity
        
        /// <summary>
        /// IsActive
        /// </summary>
        public bool IsActive
        {
            get { return this.isActive; }
            set { this.isActive = value; }
        } // End Property IsActive
        
        /// <summary>
        /// SubscriptionMSOLId
        /// </summary>
        public string SubscriptionMSOLId
        {
            // SubscriptionMSOLId is kept as an opaque string and is never parsed or validated
            // here.
            get { return this.subscriptionMSOLId; }
            set { this.subscriptionMSOLId = value; }
        } // End Property SubscriptionMSOLId
        
        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            // IsDeleted and IsActive are separate flags, so nothing prevents both from being true
            // at the same time.
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        } // End Property IsDeleted
        
        /// <summary>
        /// OwnerId
        /// </summary>
        public int OwnerId
        {
            get { return this.ownerId; }
            set { this.ownerId = value; }
        } // End Property OwnerId
        
        /// <summary>
        /// Flag
        /// </summary>
        public string Flag
        {
            get { return this.flag; }
            set { this.flag = value; }
        } // End Property Flag
        
        /// <summary>
        /// SystemName
        /// </summary>
        public string SystemName
        {
            get { return this.systemName; }
            set { this.systemName = value; }
        } // End Property SystemName
        
        /// <summary>
        /// ConsumedQuantity
        /// </summary>
        public int ConsumedQuantity
        {
            // ConsumedQuantity can be set above Quantity, because neither property checks the
            // other.
            get { return this.consumedQuantity; }
            set { this.consumedQuantity = value; }
        } // End Property ConsumedQuantity
        
        /// <summary>
        /// ResourceName
        /// </summary>
        public string ResourceName
        {
            get { return this.resourceName; }
            set { this.resourceName = value; }
        } // End Property ResourceName
        
        /// <summary>
        /// IsUsageBased
        /// </summary>
        public bool IsUsageBased
        {
            get { return this.isUsageBased; }
            set { this.isUsageBased = value; }
        } // End Property IsUsageBased

        /// <summary>
        /// SortBy
        /// </summary>
        public string SortBy
        {
            get { return this.sortBy; }
            set { this.sortBy = value; }
        } // End Property SortBy

        /// <summary>
        /// SortOrder
        /// </summary>
        public string SortOrder
        {
            get { return this.sortOrder; }
            set { this.sortOrder = value; }
        } // End Property SortOrder

        /// <summary>
        /// CurrentPage
        /// </summary>
        public int CurrentPage
        {
            get { return this.currentPage; }
            set { this.currentPage = value; }
        } // End Property CurrentPage

        /// <summary>
        /// PageSize
        /// </summary>
        public int PageSize
        {
            get { return this.pageSize; }
            set { this.pageSize = value; }
        } // End Property PageSize

        /// <summary>
        /// TotalRecords
        /// </summary>
        public int TotalRecords
        {
            // TotalRecords defaults to 0 until a caller assigns it.
            get { return this.totalRecords; }
            set { this.totalRecords = value; }
        } // End Property TotalRecords

        /// <summary>
        /// DateAdded
        /// </summary>
        public DateTime DateAdded
        {
            get { return this.dateAdded; }
            set { this.dateAdded = value; }
        } // End Property DateAdded
        
        /// <summary>
        /// RecurringMode
        /// </summary>
        public string RecurringMode
        {
            get { return this.recurringMode; }
            set { this.recurringMode = value; }
        } // End Property RecurringMode

        /// <summary>
        /// PurchaseDate
        /// </summary>
        public DateTime PurchaseDate
        {
            // PurchaseDate defaults to DateTime.MinValue if it is never set.
            get { return this.purchaseDate; }
            set { this.purchaseDate = value; }
        } // End Property PurchaseDate
        
        /// <summary>
        /// ExpireDate
        /// </summary>
        public DateTime ExpireDate
        {
            // ExpireDate defaults to DateTime.MinValue if it is never set, so an unset
            // subscription can look expired to date comparisons.
            get { return this.expireDate; }
            set { this.expireDate = value; }
        } // End Property ExpireDate

        #endregion Properties

        public string BonusesAvailableMegabytes { get; set; }
        public string BroughtForwardMegabytes { get; set; }
        public string CarriedForwardMegabytes { get; set; }
        public string CeilingSendReceiveKilobytes { get; set; }
        public string DataSourceCode { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsOnHold { get; set; }
        public bool IsPendingAdd { get; set; }
        public bool IsPendingRemove { get; set; }
        public bool IsReadyForMail { get; set; }
        public string MailAdminDatabaseName { get; set; }
        public string MailAdminServer { get; set; }
        public string O365Identifier { get; set; }
        public string O365PlanName { get; set; }
        public string OnMicrosoftUrl { get; set; }
        public string OperationsEmailAddress { get; set; }
        public string OperationsOrganization { get; set; }
        public string OperationsPhone { get; set; }
        public string OperationsUrl { get; set; }
        public string OveragePolicy { get; set; }
        public string SendReceiveMegabytesPerUser { get; set; }
        public DateTime StartDate { get; set; }
        public string VerPerm { get; set; }

        /// <summary>
        /// The subscription's state as its card shows it (Office365SubscriptionStatus: active, suspended by the
        /// customer or by the system).
        /// </summary>
        public int CardStatus { get; set; }
        public int B2BSubscriptionStatus { get; set; }
        public string B2BSubscriptionStatusDecsription { get; set; }

        /// <summary>
        /// The organizations' links to the subscription (not loaded with it).
        /// </summary>
        public System.Collections.Generic.ICollection<OrganizationToO365Subscription> OrganizationToO365Subscriptions { get; set; }

        #region Methods
        
        /// <summary>
        /// Insert/Update Db mapping method
        /// </summary>
        /// <param name="row">Db row object</param>
        /// <returns></returns>
        public override bool MapData(DataRow row)
        {
            return true;
        } // End of Map Data
        #endregion Methods
    } // End Class
} // End Namespace
