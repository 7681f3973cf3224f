/*
 * Carries one payment record, with fields for amount, bank and cheque details, gateway and audit
 * ids. The same object also has members named for a date window, sorting, paging and a flag. Every
 * member is an unchecked get/set pair over a private field, so callers fill in only the values an
 * operation needs. Unset members keep their defaults: 0 for ids and amounts, DateTime.MinValue for
 * DateAdded, and null for strings and for the nullable dates and gateway transaction id.
 */
using System.Data;

using BRARENEX.DAL.Core.Base;
using System;

namespace BRARENEX.DAL.Entities
{
	public class Payment : BusinessBaseObject
	{
        #region Private Fields

        private int _paymentId;
        private int _userId;
        private int _ownerId;
        private string _userName;
        /// <summary>
        /// Both amounts are decimal, so currency values avoid binary floating-point rounding;
        /// nothing here ties AmountToPay to BalanceBefore.
        /// </summary>
        private decimal _amountToPay;
        private decimal _balanceBefore;
        private string _chequeNo;
        private string _bankName;
        private string _accountNo;
        private string _routingNo;
        private int _paymentTypeId;
        /// <summary>
        /// An int rather than a bool, so any integer can be stored; no code here limits it to 0 or
        /// 1.
        /// </summary>
        private int _isDeleted;
        /// <summary>
        /// Nullable, so a payment with no gateway transaction holds null rather than 0; readers
        /// must check HasValue before using Value.
        /// </summary>
        private int? _gatewayTransactionId;
        private int _billingProfileId;
        private string _gatewayName;
        private string _transactionKey;
        private string _paymentTypeName;
        /// <summary>
        /// Non-nullable, so if never assigned it reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _dateAdded;
        private string _creditCardTypeName;
        private string _paymentType;
        /// <summary>
        /// Both ends of the window are nullable, so either bound can be left open with null;
        /// nothing here checks that FromDate falls before ToDate.
        /// </summary>
        private DateTime? _toDate;
        private DateTime? _fromDate;
        private int _addedBy;
        private int _modifiedBy;
        private string _sortOrder;
        private string _sortBy;
        private int _currentPage;
        private int _pageSize;
        private string _flag;
        
        #endregion //End of Private Fields


        #region Getters & Setters

        public int PaymentId
        {
        	get { return _paymentId; }
        	set { _paymentId = value; }
        }

        public int UserId
        {
        	get { return _userId; }
        	set { _userId = value; }
        }

        public int OwnerId
        {
        	get { return _ownerId; }
        	set { _ownerId = value; }
        }

        public string UserName
        {
        	get { return _userName; }
        	set { _userName = value; }
        }

        public decimal AmountToPay
        {
        	get { return _amountToPay; }
        	set { _amountToPay = value; }
        }

        public decimal BalanceBefore
        {
        	get { return _balanceBefore; }
        	set { _balanceBefore = value; }
        }

        public string ChequeNo
        {
        	get { return _chequeNo; }
        	set { _chequeNo = value; }
        }

        public string BankName
        {
        	get { return _bankName; }
        	set { _bankName = value; }
        }

        public string AccountNo
        {
        	get { return _accountNo; }
        	set { _accountNo = value; }
        }

        public string RoutingNo
        {
        	get { return _routingNo; }
        	set { _routingNo = value; }
        }

        public int PaymentTypeId
        {
        	get { return _paymentTypeId; }
        	set { _paymentTypeId = value; }
        }

        /// <summary>
        /// Exposed as int with no validation, so values such as 2 or -1 pass through unchanged.
        /// </summary>
        public int IsDeleted
        {
        	get { return _isDeleted; }
        	set { _isDeleted = value; }
        }

        public int? GatewayTransactionId
        {
        	get { return _gatewayTransactionId; }
        	set { _gatewayTransactionId = value; }
        }

        public int BillingProfileId
        {
        	get { return _billingProfileId; }
        	set { _billingProfileId = value; }
        }

        public string GatewayName
        {
        	get { return _gatewayName; }
        	set { _gatewayName = value; }
        }

        public string TransactionKey
        {
        	get { return _transactionKey; }
        	set { _transactionKey = value; }
        }

        public string PaymentTypeName
        {
        	get { return _paymentTypeName; }
        	set { _paymentTypeName = value; }
        }

        /// <summary>
        /// Unlike ToDate and FromDate, this cannot hold null, so callers cannot tell "unset" from a
        /// real minimum date except by comparing to DateTime.MinValue.
        /// </summary>
        public DateTime DateAdded
        {
        	get { return _dateAdded; }
        	set { _dateAdded = value; }
        }

        public string CreditCardTypeName
        {
        	get { return _creditCardTypeName; }
        	set { _creditCardTypeName = value; }
        }

        public string PaymentType
        {
        	get { return _paymentType; }
        	set { _paymentType = value; }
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

        public int AddedBy
        {
        	get { return _addedBy; }
        	set { _addedBy = value; }
        }

        public int ModifiedBy
        {
        	get { return _modifiedBy; }
        	set { _modifiedBy = value; }
        }
        
        #endregion //End of Getters & Setters


        #region Public Methods

        public override bool MapData(DataRow row)
        {
        	return true;
        }

        /// <summary>
        /// The members from here on are ordinary properties, declared after MapData but working
        /// exactly like the ones above.
        /// </summary>
        public string SortOrder
        {
        	get { return _sortOrder; }
        	set { _sortOrder = value; }
        }

        public string SortBy
        {
        	get { return _sortBy; }
        	set { _sortBy = value; }
        }

        /// <summary>
        /// Neither the page number nor the page size is range-checked, so 0 or negative values are
        /// stored as given.
        /// </summary>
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

        public string Flag
        {
        	get { return _flag; }
        	set { _flag = value; }
        }

        #endregion //End of Public Methods

	}
}
