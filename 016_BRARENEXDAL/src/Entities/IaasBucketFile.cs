/*
 * Holds one row of bucket file data and fills it from an ADO.NET DataRow through the MapData
 * override of BusinessBaseObject. MapData looks up each column by a name from the nested Fields
 * constants, turns DBNull into a fixed default per type and otherwise converts with
 * System.Convert, then assigns through the property setters into the private backing fields. The
 * setters write only when the new value differs, so properties can be set in any order and
 * repeated sets change nothing. Flag and the auto properties from BucketId to UpdatedOn are never
 * read from the row and keep whatever a caller assigns.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Until MapData or a caller sets them, fields hold the CLR defaults (0, false, null), so an
    /// unloaded FileName is null while a loaded DBNull name is string.Empty; code testing for "no
    /// name" must handle both.
    /// </summary>
    public class IaasBucketFile : BusinessBaseObject
    {
        #region Private Fields

        /// <summary>
        /// MapData stores 0 when the column is DBNull, so a 0 here may mean either a DBNull column
        /// or a stored 0.
        /// </summary>
        private int _iaasBucketFileId;
        private int _iaasBucketConfigId;
        private string _fileName;
        /// <summary>
        /// Kept as int, so MapData's Convert.ToInt32 throws OverflowException for a stored size
        /// above 2,147,483,647, and rounds a decimal cell to the nearest even integer at .5 (2.5
        /// becomes 2, 3.5 becomes 4).
        /// </summary>
        private int _fileSize;
        /// <summary>
        /// The date fields are nullable, so MapData keeps DBNull as null rather than a sentinel
        /// date; callers must check HasValue before reading Value.
        /// </summary>
        private DateTime? _fileLastFetchTime;
        private DateTime? _lastParsedDateTime;
        private string _invoiceId;
        private DateTime? _processingLockAssumed;
        private decimal _unidentifiedAmount;
        private decimal _newUnidentifiedAmount;
        private decimal _roundingError;
        private int _newUnidentifiedRows;
        private int _unidentifiedRows;
        private int _prevFileSize;
        private bool _isClosed;
        private DateTime? _closeTimeStamp;
        private DateTime? _currFileLastModificationTime;
        private DateTime? _prevFileLastModificationTime;
        private int _addedBy;
        private int _modifiedBy;
        /// <summary>
        /// Has no constant in Fields and is not set by MapData; it holds only what a caller
        /// assigns.
        /// </summary>
        private string _flag;
        #endregion
        
        #region Public Properties
            
        public int IaasBucketFileId
        {
            get { return _iaasBucketFileId; }
            set
            {
                // The guard skips the write when the value is unchanged; since nothing else
                // happens on change, setting an equal value simply leaves the field as it is.
                if ((_iaasBucketFileId != value))
                {
                    _iaasBucketFileId = value;
                }
            }
        }
            
        public int IaasBucketConfigId
        {
            get { return _iaasBucketConfigId; }
            set
            {
                if ((_iaasBucketConfigId != value))
                {
                    _iaasBucketConfigId = value;
                }
            }
        }
            
        public string FileName
        {
            get { return _fileName; }
            set
            {
                // String inequality compares content, so a different instance with the same
                // characters is not stored, while assigning null over a non-null name does replace
                // it.
                if ((_fileName != value))
                {
                    _fileName = value;
                }
            }
        }
            
        public int FileSize
        {
            get { return _fileSize; }
            set
            {
                if ((_fileSize != value))
                {
                    _fileSize = value;
                }
            }
        }

        public DateTime? FileLastFetchTime
        {
            get { return _fileLastFetchTime; }
            set
            {
                // For nullable dates two nulls count as equal and null against any date counts as
                // different, so assigning null clears a stored time.
                if ((_fileLastFetchTime != value))
                {
                    _fileLastFetchTime = value;
                }
            }
        }

        public DateTime? LastParsedDateTime
        {
            get { return _lastParsedDateTime; }
            set
            {
                if ((_lastParsedDateTime != value))
                {
                    _lastParsedDateTime = value;
                }
            }
        }
            
        public string InvoiceId
        {
            get { return _invoiceId; }
            set
            {
                if ((_invoiceId != value))
                {
                    _invoiceId = value;
                }
            }
        }
            
        public DateTime? ProcessingLockAssumed
        {
            get { return _processingLockAssumed; }
            set
            {
                if ((_processingLockAssumed != value))
                {
                    _processingLockAssumed = value;
                }
            }
        }
            
        public decimal UnidentifiedAmount
        {
            get { return _unidentifiedAmount; }
            set
            {
                // Decimal Equals ignores scale: with 1.0m stored, setting 1.00m is treated as
                // equal and keeps 1.0m, so ToString still prints one decimal place.
                if (!_unidentifiedAmount.Equals(value))
                {
                    _unidentifiedAmount = value;
                }
            }
        }
            
        public decimal NewUnidentifiedAmount
        {
            get { return _newUnidentifiedAmount; }
            set
            {
                if (!_newUnidentifiedAmount.Equals(value))
                {
                    _newUnidentifiedAmount = value;
                }
            }
        }
            
        public decimal RoundingError
        {
            get { return _roundingError; }
            set
            {
                if (!_roundingError.Equals(value))
                {
                    _roundingError = value;
                }
            }
        }
            
        public int NewUnidentifiedRows
        {
            get { return _newUnidentifiedRows; }
            set
            {
                if ((_newUnidentifiedRows != value))
                {
                    _newUnidentifiedRows = value;
                }
            }
        }
            
        public int UnidentifiedRows
        {
            get { return _unidentifiedRows; }
            set
            {
                if ((_unidentifiedRows != value))
                {
                    _unidentifiedRows = value;
                }
            }
        }
            
        public int PrevFileSize
        {
            get { return _prevFileSize; }
            set
            {
                if ((_prevFileSize != value))
                {
                    _prevFileSize = value;
                }
            }
        }
            
        public bool IsClosed
        {
            get { return _isClosed; }
            set
            {
                if ((_isClosed != value))
                {
                    _isClosed = value;
                }
            }
        }

        public DateTime? CloseTimeStamp
        {
            get { return _closeTimeStamp; }
            set
            {
                if ((_closeTimeStamp != value))
                {
                    _closeTimeStamp = value;
                }
            }
        }

        public DateTime? CurrFileLastModificationTime
        {
            get { return _currFileLastModificationTime; }
            set
            {
                if ((_currFileLastModificationTime != value))
                {
                    _currFileLastModificationTime = value;
                }
            }
        }

        public DateTime? PrevFileLastModificationTime
        {
            get { return _prevFileLastModificationTime; }
            set
            {
                if ((_prevFileLastModificationTime != value))
                {
                    _prevFileLastModificationTime = value;
                }
            }
        }
            
        public int AddedBy
        {
            get { return _addedBy; }
            set
            {
                if ((_addedBy != value))
                {
                    _addedBy = value;
                }
            }
        }
            
        public int ModifiedBy
        {
            get { return _modifiedBy; }
            set
            {
                if ((_modifiedBy != value))
                {
                    _modifiedBy = value;
                }
            }
        }
        #region Additional Fields
        public string Flag
        {
            get { return _flag; }
            set
            {
                if ((_flag != value))
                {
                    _flag = value;
                }
            }
        }

        #endregion
        #endregion

        #region Column Names

        /// <summary>
        /// The names of the columns MapData reads.
        /// </summary>
        private static class Fields
        {
            /// <summary>
            /// Each constant must match a column of the DataTable passed to MapData exactly; the
            /// DataRow string indexer throws ArgumentException for an absent column, so a query
            /// lacking any of these twenty makes MapData fail.
            /// </summary>
            public const string AddedBy = "AddedBy";
            public const string CloseTimeStamp = "CloseTimeStamp";
            public const string CurrFileLastModificationTime = "CurrFileLastModificationTime";
            public const string FileLastFetchTime = "FileLastFetchTime";
            public const string FileName = "FileName";
            public const string FileSize = "FileSize";
            public const string IaasBucketConfigId = "IaasBucketConfigId";
            public const string IaasBucketFileId = "IaasBucketFileId";
            public const string InvoiceId = "InvoiceId";
            public const string IsClosed = "IsClosed";
            public const string LastParsedDateTime = "LastParsedDateTime";
            public const string ModifiedBy = "ModifiedBy";
            public const string NewUnidentifiedAmount = "NewUnidentifiedAmount";
            public const string NewUnidentifiedRows = "NewUnidentifiedRows";
            public const string PrevFileLastModificationTime = "PrevFileLastModificationTime";
            public const string PrevFileSize = "PrevFileSize";
            public const string ProcessingLockAssumed = "ProcessingLockAssumed";
            public const string RoundingError = "RoundingError";
            public const string UnidentifiedAmount = "UnidentifiedAmount";
            public const string UnidentifiedRows = "UnidentifiedRows";
        }

        #endregion

        /// <summary>
        /// These auto properties have no Fields entry and are not set by MapData; CreatedOn and
        /// UpdatedOn stay at DateTime.MinValue and the others at 0, false or null until a caller
        /// sets them.
        /// </summary>
        public int BucketId { get; set; }
        public string ClonedBy { get; set; }
        public string ContentType { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Description { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDirectory { get; set; }
        public string MachineId { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
        public int RowIndex { get; set; }
        public int TotalCount { get; set; }
        public DateTime UpdatedOn { get; set; }

        #region Public Methods
            
        /// <summary>
        /// Reads the twenty columns in order, turning DBNull into 0, 0m, false, string.Empty or
        /// null by type. If any lookup or conversion throws, the exception propagates and the
        /// properties assigned before it keep their new values, so a caller must not treat the
        /// object as loaded after a failure.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            try
            {
                // Convert.ToInt32 accepts any IConvertible cell, so a long, decimal or numeric
                // string column also works while the value fits in int.
                IaasBucketFileId = row[Fields.IaasBucketFileId]==DBNull.Value?0:Convert.ToInt32(row[Fields.IaasBucketFileId]);
                IaasBucketConfigId = row[Fields.IaasBucketConfigId]==DBNull.Value?0:Convert.ToInt32(row[Fields.IaasBucketConfigId]);
                // ToString keeps the stored text as is; DBNull becomes string.Empty, never null.
                FileName = row[Fields.FileName]==DBNull.Value?string.Empty:row[Fields.FileName].ToString();
                FileSize = row[Fields.FileSize]==DBNull.Value?0:Convert.ToInt32(row[Fields.FileSize]);
                // Convert.ToDateTime returns a DateTime cell unchanged but parses a string cell
                // with the current thread culture, so text dates read differently under different
                // cultures.
                FileLastFetchTime = row[Fields.FileLastFetchTime]==DBNull.Value?(DateTime?)null:Convert.ToDateTime(row[Fields.FileLastFetchTime]);
                LastParsedDateTime = row[Fields.LastParsedDateTime]==DBNull.Value?(DateTime?)null:Convert.ToDateTime(row[Fields.LastParsedDateTime]);
                InvoiceId = row[Fields.InvoiceId]==DBNull.Value?string.Empty:row[Fields.InvoiceId].ToString();
                ProcessingLockAssumed = row[Fields.ProcessingLockAssumed]==DBNull.Value?(DateTime?)null:Convert.ToDateTime(row[Fields.ProcessingLockAssumed]);
                UnidentifiedAmount = row[Fields.UnidentifiedAmount]==DBNull.Value?0m:Convert.ToDecimal(row[Fields.UnidentifiedAmount]);
                NewUnidentifiedAmount = row[Fields.NewUnidentifiedAmount]==DBNull.Value?0m:Convert.ToDecimal(row[Fields.NewUnidentifiedAmount]);
                RoundingError = row[Fields.RoundingError]==DBNull.Value?0m:Convert.ToDecimal(row[Fields.RoundingError]);
                NewUnidentifiedRows = row[Fields.NewUnidentifiedRows]==DBNull.Value?0:Convert.ToInt32(row[Fields.NewUnidentifiedRows]);
                UnidentifiedRows = row[Fields.UnidentifiedRows]==DBNull.Value?0:Convert.ToInt32(row[Fields.UnidentifiedRows]);
                PrevFileSize = row[Fields.PrevFileSize]==DBNull.Value?0:Convert.ToInt32(row[Fields.PrevFileSize]);
                // Convert.ToBoolean maps a nonzero numeric cell to true and zero to false; a
                // string cell must read "True" or "False" in any letter case or FormatException is
                // thrown.
                IsClosed = row[Fields.IsClosed]==DBNull.Value?false:Convert.ToBoolean(row[Fields.IsClosed]);
                CloseTimeStamp = row[Fields.CloseTimeStamp]==DBNull.Value?(DateTime?)null:Convert.ToDateTime(row[Fields.CloseTimeStamp]);
                CurrFileLastModificationTime = row[Fields.CurrFileLastModificationTime]==DBNull.Value?(DateTime?)null:Convert.ToDateTime(row[Fields.CurrFileLastModificationTime]);
                PrevFileLastModificationTime = row[Fields.PrevFileLastModificationTime]==DBNull.Value?(DateTime?)null:Convert.ToDateTime(row[Fields.PrevFileLastModificationTime]);
                AddedBy = row[Fields.AddedBy]==DBNull.Value?0:Convert.ToInt32(row[Fields.AddedBy]);
                ModifiedBy = row[Fields.ModifiedBy]==DBNull.Value?0:Convert.ToInt32(row[Fields.ModifiedBy]);
            }
            catch(Exception ex)
            {
                // Rethrows the same exception object, so the caller sees the original exception
                // type and message.
                throw ex;
            }
            // Reached only after every assignment above succeeded, so the method never returns
            // false.
            return true ;
        }

        #endregion
    }
}
