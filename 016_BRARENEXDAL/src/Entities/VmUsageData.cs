/*
 * Holds one virtual machine usage row and fills it from a DataRow through the MapData override,
 * reading the columns named in the nested Fields class and converting each with System.Convert.
 * Its three DateTime properties are not nullable, so DBNull becomes DateTime.MinValue and callers
 * must compare against that value to spot a missing time. The class also implements
 * Contracts.IPagedRequest and carries CurrentPage, PageSize, SortBy, SortOrder and Flag, which
 * MapData leaves untouched and only a caller sets.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Every setter writes only on change and does nothing else, so the setters behave like plain
    /// assignments.
    /// </summary>
    public class VmUsageData : BusinessBaseObject, Contracts.IPagedRequest
    {
        #region Private Fields

        private int _vmUsageDataId;
        private int _virtualMachineId;
        private int _userId;
        private decimal _cost;
        private DateTime _startTime;
        private DateTime _endTime;
        private int _numberOfRows;
        private DateTime _chargingDateTime;
        private bool _isCharged;
        /// <summary>
        /// Flag, sort and paging fields have no Fields entry, so MapData never assigns them; they
        /// keep caller-supplied values or the defaults null and 0.
        /// </summary>
        private string _flag;
        private string _sortOrder;
        private string _sortBy;
        private int _addedBy;
        private int _modifiedBy;
        private int _currentPage;
        private int _pageSize;

        #endregion

        #region Public Properties
        
        public int VmUsageDataId
        {
            get { return _vmUsageDataId; }
            set
            {
                if ((_vmUsageDataId != value))
                {
                    _vmUsageDataId = value;
                }
            }
        }

        public int VirtualMachineId
        {
            get { return _virtualMachineId; }
            set
            {
                if ((_virtualMachineId != value))
                {
                    _virtualMachineId = value;
                }
            }
        }

        public int UserId
        {
            get { return _userId; }
            set
            {
                if ((_userId != value))
                {
                    _userId = value;
                }
            }
        }

        public decimal Cost
        {
            get { return _cost; }
            set
            {
                // Decimal Equals ignores scale: with 5.0m stored, setting 5.00m counts as equal
                // and 5.0m stays in place.
                if (!(_cost.Equals(value)))
                {
                    _cost = value;
                }
            }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                // DateTime inequality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind (Utc versus Local) keeps the old value and its
                // Kind.
                if ((_startTime != value))
                {
                    _startTime = value;
                }
            }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set
            {
                if ((_endTime != value))
                {
                    _endTime = value;
                }
            }
        }

        public int NumberOfRows
        {
            get { return _numberOfRows; }
            set
            {
                if ((_numberOfRows != value))
                {
                    _numberOfRows = value;
                }
            }
        }

        public DateTime ChargingDateTime
        {
            get { return _chargingDateTime; }
            set
            {
                if ((_chargingDateTime != value))
                {
                    _chargingDateTime = value;
                }
            }
        }

        public bool IsCharged
        {
            get { return _isCharged; }
            set
            {
                if ((_isCharged != value))
                {
                    _isCharged = value;
                }
            }
        }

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

        public string SortOrder
        {
            get { return _sortOrder; }
            set
            {
                if ((_sortOrder != value))
                {
                    _sortOrder = value;
                }
            }
        }

        public string SortBy
        {
            get { return _sortBy; }
            set
            {
                if ((_sortBy != value))
                {
                    _sortBy = value;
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

        /// <summary>
        /// No range check: a page number of 0 or below is stored as given, and the same holds for
        /// PageSize.
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if ((_currentPage != value))
                {
                    _currentPage = value;
                }
            }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                if ((_pageSize != value))
                {
                    _pageSize = value;
                }
            }
        }

        #endregion


        #region Column Names

        /// <summary>
        /// The names of the columns MapData reads.
        /// </summary>
        private static class Fields
        {
            /// <summary>
            /// Lists the eleven columns MapData reads; each must exist in the row's table under
            /// exactly this name or the DataRow indexer throws ArgumentException.
            /// </summary>
            public const string AddedBy = "AddedBy";
            public const string ChargingDateTime = "ChargingDateTime";
            public const string Cost = "Cost";
            public const string EndTime = "EndTime";
            public const string IsCharged = "IsCharged";
            public const string ModifiedBy = "ModifiedBy";
            public const string NumberOfRows = "NumberOfRows";
            public const string StartTime = "StartTime";
            public const string UserId = "UserId";
            public const string VirtualMachineId = "VirtualMachineId";
            public const string VmUsageDataId = "VmUsageDataId";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Assigns the eleven mapped properties in order and returns true; a failing lookup or
        /// conversion propagates, and properties set before it keep their new values.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            try
            {
                VmUsageDataId = row[Fields.VmUsageDataId] == DBNull.Value ? 0 : Convert.ToInt32(row[Fields.VmUsageDataId]);
                VirtualMachineId = row[Fields.VirtualMachineId] == DBNull.Value ? 0 : Convert.ToInt32(row[Fields.VirtualMachineId]);
                UserId = row[Fields.UserId] == DBNull.Value ? 0 : Convert.ToInt32(row[Fields.UserId]);
                // A double cell converts by rounding to 15 significant digits, so 0.1 arrives as
                // 0.1m; a value beyond decimal range throws OverflowException.
                Cost = row[Fields.Cost] == DBNull.Value ? 0m : Convert.ToDecimal(row[Fields.Cost]);
                // DBNull becomes DateTime.MinValue rather than null, so a missing time is detected
                // by comparing with DateTime.MinValue.
                StartTime = row[Fields.StartTime] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row[Fields.StartTime]);
                EndTime = row[Fields.EndTime] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row[Fields.EndTime]);
                NumberOfRows = row[Fields.NumberOfRows] == DBNull.Value ? 0 : Convert.ToInt32(row[Fields.NumberOfRows]);
                ChargingDateTime = row[Fields.ChargingDateTime] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row[Fields.ChargingDateTime]);
                // A nonzero numeric cell converts to true and zero to false; DBNull also gives
                // false, so false alone cannot tell a stored false from a missing value.
                IsCharged = row[Fields.IsCharged] == DBNull.Value ? false : Convert.ToBoolean(row[Fields.IsCharged]);
                AddedBy = row[Fields.AddedBy] == DBNull.Value ? 0 : Convert.ToInt32(row[Fields.AddedBy]);
                ModifiedBy = row[Fields.ModifiedBy] == DBNull.Value ? 0 : Convert.ToInt32(row[Fields.ModifiedBy]);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }
            // Reached only when all eleven assignments succeeded, so the method never returns
            // false.
            return true;
        }

        #endregion

    }
}
