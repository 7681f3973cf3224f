/*
 * Holds one bandwidth usage record as plain state on top of BusinessBaseObject. Eight private
 * fields are each exposed through a get/set property that stores and returns the value unchanged,
 * with no checks or conversion.
 */
using System;

using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class BandWidthUsage : BusinessBaseObject
    {
        int _bandWidthUsageId;
        int _userId;
        /// <summary>
        /// UsageQuantity is a double, so fractional amounts are kept, and nothing here rejects
        /// negative values.
        /// </summary>
        double _usageQuantity;
        string _moduleName;
        int _recordId;
        int _serverRoleId;
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unassigned date reads as DateTime.MinValue,
        /// not null.
        /// </summary>
        DateTime _usageDate;
        DateTime _lastUpdated;

        public int BandWidthUsageId
        {
            get { return _bandWidthUsageId; }
            set { _bandWidthUsageId = value; }
        }

        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public double UsageQuantity
        {
            get { return _usageQuantity; }
            set { _usageQuantity = value; }
        }

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public int RecordId
        {
            get { return _recordId; }
            set { _recordId = value; }
        }

        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }        

        public DateTime UsageDate
        {
            get { return _usageDate; }
            set { _usageDate = value; }
        }

        public DateTime LastUpdated
        {
            get { return _lastUpdated; }
            set { _lastUpdated = value; }
        }
    }
}
