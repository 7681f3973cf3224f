/*
 * Carries one invoice as a BusinessBaseObject subclass, together with list-query state: a date
 * range, paging, sort settings and a record total. Every property reads and writes only its own
 * backing field, so properties can be set in any order and none depends on another. Several text
 * setters route values through ValidateEmptyString from BRARENEX.Common, while the ids, amounts,
 * dates and InvoiceIdList are stored as given.
 */
using System;
using System.Data;
using BRARENEX.Common;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class Invoice : BusinessBaseObject
    {
        private int _invoiceId;
        private int _userId;
        private int _ownerId;
        private decimal _netTotalAmount;
        private decimal _taxAmount;
        private int _invoiceStatusId;
        private string _description;
        private bool _reminderSent;
        private bool _isDeleted;
        /// <summary>
        /// Kept as a single string rather than a collection, and stored without the
        /// ValidateEmptyString call that most text setters here use.
        /// </summary>
        private string _invoiceIdList;
        /// <summary>
        /// Nullable, unlike _dateUpdated and _dateModified, so an unset add date stays null while
        /// those two read as DateTime.MinValue until assigned.
        /// </summary>
        private DateTime? _dateAdded;
        private int _addedBy;
        private DateTime _dateUpdated;
        private int _updatedBy;
        /// <summary>
        /// The _modifiedBy and _dateModified pair is separate from the _updatedBy and _dateUpdated
        /// pair, and setting one pair does not change the other.
        /// </summary>
        private int _modifiedBy;
        private DateTime _dateModified;

        /// <summary>
        /// The range and paid dates are nullable, so a missing bound stays null instead of
        /// defaulting to DateTime.MinValue.
        /// </summary>
        private DateTime? _toDate;
        private DateTime? _fromDate;
        private DateTime? _paidDate;

        /// <summary>
        /// Paging and sort state travel on the entity beside the invoice data, and the setters do
        /// no range checks. For example, a PageSize of 0 or a CurrentPage of -1 is stored as given.
        /// </summary>
        private int _totalRecords;
        private string _sortOrder;
        private string _sortBy;

        private int _currentPage;
        private int _pageSize;
        private string _username;
        private string _flag;
        private string _invoicestatus;
        private decimal _itemamount;
        private decimal _itemtaxAmount;
        private string _Status;

        
        public int InvoiceId
        {
            get { return _invoiceId; }
            set { _invoiceId = value;}
        }

        public int UserId
        {
            get { return _userId; }
            set { _userId = value;}
        }

        public int OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value;}
        }
        
        /// <summary>
        /// Amounts use decimal, which keeps base-ten values such as 0.10 exact. No setter links
        /// NetTotalAmount, TaxAmount, ItemAmount and ItemTaxAmount, so the caller must keep any
        /// totals consistent.
        /// </summary>
        public decimal NetTotalAmount
        {
            get { return _netTotalAmount; }
            set { _netTotalAmount = value;}
        }
        
        public decimal TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value;}
        }
        
        /// <summary>
        /// The numeric status id is independent of the InvoiceStatus and Status strings, and
        /// setting one never updates the others.
        /// </summary>
        public int InvoiceStatusId
        {
            get { return _invoiceStatusId; }
            set { _invoiceStatusId = value;}
        }
        
        public string Description
        {
            get { return _description; }
            // The value passes through ValidateEmptyString, as it does for SortOrder, SortBy,
            // UserName, Flag, InvoiceStatus and Status. The getter returns that result, not the
            // raw assigned value.
            set { _description = value.ValidateEmptyString();}
        }
        
        public bool ReminderSent
        {
            get { return _reminderSent; }
            set { _reminderSent = value;}
        }
        
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value;}
        }
        
        public string InvoiceIdList
        {
            get { return _invoiceIdList; }
            set { _invoiceIdList = value;}
        }
        
        public DateTime? DateAdded
        {
            get { return _dateAdded; }
            set { _dateAdded = value;}
        }
        
        public int AddedBy
        {
            get { return _addedBy; }
            set { _addedBy = value;}
        }
        
        /// <summary>
        /// Non-nullable, so reading it before assignment yields DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateUpdated
        {
            get { return _dateUpdated; }
            set { _dateUpdated = value;}
        }
        
        public int UpdatedBy
        {
            get { return _updatedBy; }
            set { _updatedBy = value;}
        }
        
        public int ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value;}
        }
        
        public DateTime DateModified
        {
            get { return _dateModified; }
            set { _dateModified = value;}
        }

        public DateTime? ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }

        public DateTime? FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        public DateTime? PaidDate
        {
            get { return _paidDate; }
            set { _paidDate = value; }
        }

        /// <summary>
        /// A plain settable int with no link to PageSize or CurrentPage, so no page count is
        /// derived from it here.
        /// </summary>
        public int TotalRecords
        {
            get { return _totalRecords; }
            set { _totalRecords = value; }
        }

        public string SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value.ValidateEmptyString(); }
        }

        public string SortBy
        {
            get { return _sortBy; }
            set { _sortBy = value.ValidateEmptyString(); }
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

        public string UserName
        {
            get { return _username; }
            set { _username = value.ValidateEmptyString(); }
        }

        public string Flag
        {
            get { return _flag; }
            set { _flag = value.ValidateEmptyString(); }
        }
        public string InvoiceStatus
        {
            get { return _invoicestatus; }
            set { _invoicestatus = value.ValidateEmptyString(); }
        }
        public decimal ItemAmount
        {
            get { return _itemamount; }
            set { _itemamount = value; }
        }
        public decimal ItemTaxAmount
        {
            get { return _itemtaxAmount; }
            set { _itemtaxAmount = value; }
        }
        public string Status
        {
            get { return _Status; }
            set { _Status = value.ValidateEmptyString(); }
        }

        
        public override bool MapData(DataRow row)
        {
            return true;
        }

    }
}
