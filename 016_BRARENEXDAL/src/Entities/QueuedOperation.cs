/*
 * Describes one queued operation as plain state on top of BusinessBaseObject. It records who
 * queued, added, modified or cancelled it, its source, name and status, and its confirmation data.
 * It also holds the request and completion dates, error text, expiry, and sort and paging values.
 * Every field is exposed through a get/set property that stores the value unchanged, so the class
 * enforces no link between fields, for example between IsConfirmed and ConfirmationHash, or
 * between a status and its dates.
 */
using System;
using System.Data;

using BRARENEX.DAL.Core.Base;


namespace BRARENEX.DAL.Entities
{
    public class QueuedOperation : BusinessBaseObject
    {
        int _queuedOperationId;        
        int _queuedBy;
        int _sourceId;
        string _operationName;
        /// <summary>
        /// OperationStatus, like Flag, is a free string, so any text or null is accepted.
        /// </summary>
        string _operationStatus;
        string _sourceName;
        string _confirmationHash;
        DateTime _dateRequested;
        /// <summary>
        /// DateCompleted is a non-nullable DateTime, so an operation still waiting reads
        /// DateTime.MinValue unless a caller assigns another value.
        /// </summary>
        DateTime _dateCompleted;
        bool _isConfirmed;
        string _errorDetail;
        /// <summary>
        /// Sort and paging values live on the same object as the record fields. No range check is
        /// made, so a CurrentPage or PageSize of zero or below passes through unchanged.
        /// </summary>
        string _sortBy;
        int _currentPage;
        int _pageSize;
        /// <summary>
        /// AddedBy, ModifiedBy and CancelledBy are kept apart from QueuedBy. An id that was never
        /// assigned reads as 0.
        /// </summary>
        int _addedBy;
        int _modifiedBy;
        int _cancelledBy;
        string _flag;
        bool _isExpired;

        public int QueuedOperationId
        {
            get { return _queuedOperationId; }
            set { _queuedOperationId = value; }
        }

        public int QueuedBy
        {
            get { return _queuedBy; }
            set { _queuedBy = value; }
        }
        public int SourceId
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }
        public string OperationName
        {
            get { return _operationName; }
            set { _operationName = value; }
        }
        public string OperationStatus
        {
            get { return _operationStatus; }
            set { _operationStatus = value; }
        }
        public string SourceName
        {
            get { return _sourceName; }
            set { _sourceName = value; }
        }
        public string ConfirmationHash
        {
            get { return _confirmationHash; }
            set { _confirmationHash = value; }
        }
        public DateTime DateRequested
        {
            get { return _dateRequested; }
            set { _dateRequested = value; }
        }
        public DateTime DateCompleted
        {
            get { return _dateCompleted; }
            set { _dateCompleted = value; }
        }
        public bool IsConfirmed
        {
            get { return _isConfirmed; }
            set { _isConfirmed = value; }
        }
        public string ErrorDetail
        {
            get { return _errorDetail; }
            set { _errorDetail = value; }
        }
        public string SortBy
        {
            get { return _sortBy; }
            set { _sortBy = value; }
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
        public int CancelledBy
        {
            get { return _cancelledBy; }
            set { _cancelledBy = value; }
        }

        public string Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public bool IsExpired
        {
            get { return _isExpired; }
            set { _isExpired = value; }
        }





        #region Methods

        public override bool MapData(DataRow row)
        {            
            return true;
        }





        #endregion
    }
}
