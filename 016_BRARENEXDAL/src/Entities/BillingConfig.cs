/*
 * Holds one row of billing configuration as a change-tracked object. Each property setter writes
 * its backing field and raises the inherited HasChanges flag only when the new value differs from
 * the stored one. MapData fills every property from a DataRow by column name through those same
 * setters, so loading a row also sets HasChanges for any value that differs from the field's prior
 * contents. A NULL column is replaced with a fixed per-type fallback rather than left unset, and
 * each non-NULL value is converted by way of its string form.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Until MapData or a setter assigns them, fields hold the language defaults: 0 for numbers,
    /// false for flags, null for the nullable ints and the string, and DateTime.MinValue for the
    /// dates.
    /// </summary>
    public class BillingConfig : BusinessBaseObject
    {
        #region | DEFAULT PROPS |

        /// <summary>
        /// Every write to these fields in this class goes through the matching property, which
        /// keeps HasChanges in step; assigning a field directly would store the value without
        /// raising the flag.
        /// </summary>
        int _billingconfigid;
        int _ownerid;
        bool _billingenabled;
        bool _gatewayenabled;
        bool _invoicingenabled;
        bool _prorateddilling;
        short _billingday;
        short _billinghour;
        short _decimalprecision;
        short _maxretry;
        bool _autobilling;
        short _beforedunalert;
        short _afterduealert;
        bool _graceperiodenabled;
        /// <summary>
        /// These nullable ints can hold null through their setters, but MapData never produces null
        /// for them, as shown at the Int32.MinValue fallbacks below.
        /// </summary>
        int? _graceperiodduration;
        bool _accesslockenabled;
        int? _accesslockduration;
        bool _suspendusers;
        int? _suspendafter;
        bool _deleteusersenabled;
        int? _deleteuserduration;
        bool _usagebillingenabled;
        int? _usagepercentage;
        bool _taxenabled;
        int _defaultcurrency;
        int _gatewaycurrency;
        /// <summary>
        /// Stored as decimal, so a value such as 1.2345 keeps its exact digits instead of taking a
        /// binary floating-point approximation.
        /// </summary>
        decimal _exchangerate;
        DateTime _dateadded;
        int _addedby;
        DateTime _dateupdated;
        int _modifiedby;
        string _flag;

        public int BillingConfigId
        {
            get { return _billingconfigid; }
            set
            {
                // The compare-before-assign pattern used by every setter means assigning an equal
                // value, such as 5 over 5, leaves HasChanges untouched. The flag is set true here
                // but never cleared anywhere in this class.
                if (_billingconfigid != value)
                {
                    _billingconfigid = value;
                    HasChanges = true;
                }
            }
        }

        public int OwnerId
        {
            get { return _ownerid; }
            set
            {
                if (_ownerid != value)
                {
                    _ownerid = value;
                    HasChanges = true;
                }
            }
        }

        public bool BillingEnabled
        {
            get { return _billingenabled; }
            set
            {
                if (_billingenabled != value)
                {
                    _billingenabled = value;
                    HasChanges = true;
                }
            }
        }

        public bool GatewayEnabled
        {
            get { return _gatewayenabled; }
            set
            {
                if (_gatewayenabled != value)
                {
                    _gatewayenabled = value;
                    HasChanges = true;
                }
            }
        }

        public bool InvoicingEnabled
        {
            get { return _invoicingenabled; }
            set
            {
                if (_invoicingenabled != value)
                {
                    _invoicingenabled = value;
                    HasChanges = true;
                }
            }
        }

        public bool ProratedBilling
        {
            get { return _prorateddilling; }
            set
            {
                if (_prorateddilling != value)
                {
                    _prorateddilling = value;
                    HasChanges = true;
                }
            }
        }

        public short BillingDay
        {
            get { return _billingday; }
            set
            {
                if (_billingday != value)
                {
                    _billingday = value;
                    HasChanges = true;
                }
            }
        }

        public short BillingHour
        {
            get { return _billinghour; }
            set
            {
                if (_billinghour != value)
                {
                    _billinghour = value;
                    HasChanges = true;
                }
            }
        }

        public short DecimalPrecision
        {
            get { return _decimalprecision; }
            set
            {
                if (_decimalprecision != value)
                {
                    _decimalprecision = value;
                    HasChanges = true;
                }
            }
        }

        public short MaxRetry
        {
            get { return _maxretry; }
            set
            {
                if (_maxretry != value)
                {
                    _maxretry = value;
                    HasChanges = true;
                }
            }
        }

        public bool AutoBilling
        {
            get { return _autobilling; }
            set
            {
                if (_autobilling != value)
                {
                    _autobilling = value;
                    HasChanges = true;
                }
            }
        }

        public short BeforeDueAlert
        {
            get { return _beforedunalert; }
            set
            {
                if (_beforedunalert != value)
                {
                    _beforedunalert = value;
                    HasChanges = true;
                }
            }
        }

        public short AfterDueAlert
        {
            get { return _afterduealert; }
            set
            {
                if (_afterduealert != value)
                {
                    _afterduealert = value;
                    HasChanges = true;
                }
            }
        }

        public bool GracePeriodEnabled
        {
            get { return _graceperiodenabled; }
            set
            {
                if (_graceperiodenabled != value)
                {
                    _graceperiodenabled = value;
                    HasChanges = true;
                }
            }
        }

        public int? GracePeriodDuration
        {
            get { return _graceperiodduration; }
            set
            {
                // For int? the lifted != treats null and null as equal but null and 0 as
                // different, so setting 0 where the field held null counts as a change.
                if (_graceperiodduration != value)
                {
                    _graceperiodduration = value;
                    HasChanges = true;
                }
            }
        }

        public bool AccessLockEnabled
        {
            get { return _accesslockenabled; }
            set
            {
                if (_accesslockenabled != value)
                {
                    _accesslockenabled = value;
                    HasChanges = true;
                }
            }
        }

        public int? AccessLockDuration
        {
            get { return _accesslockduration; }
            set
            {
                if (_accesslockduration != value)
                {
                    _accesslockduration = value;
                    HasChanges = true;
                }
            }
        }

        public bool SuspendUsers
        {
            get { return _suspendusers; }
            set
            {
                if (_suspendusers != value)
                {
                    _suspendusers = value;
                    HasChanges = true;
                }
            }
        }

        public int? SuspendAfter
        {
            get { return _suspendafter; }
            set
            {
                if (_suspendafter != value)
                {
                    _suspendafter = value;
                    HasChanges = true;
                }
            }
        }

        public bool DeleteUsersEnabled
        {
            get { return _deleteusersenabled; }
            set
            {
                if (_deleteusersenabled != value)
                {
                    _deleteusersenabled = value;
                    HasChanges = true;
                }
            }
        }

        public int? DeleteUserDuration
        {
            get { return _deleteuserduration; }
            set
            {
                if (_deleteuserduration != value)
                {
                    _deleteuserduration = value;
                    HasChanges = true;
                }
            }
        }

        public bool UsageBillingEnabled
        {
            get { return _usagebillingenabled; }
            set
            {
                if (_usagebillingenabled != value)
                {
                    _usagebillingenabled = value;
                    HasChanges = true;
                }
            }
        }

        public int? UsagePercentage
        {
            get { return _usagepercentage; }
            set
            {
                if (_usagepercentage != value)
                {
                    _usagepercentage = value;
                    HasChanges = true;
                }
            }
        }

        public bool TaxEnabled
        {
            get { return _taxenabled; }
            set
            {
                if (_taxenabled != value)
                {
                    _taxenabled = value;
                    HasChanges = true;
                }
            }
        }

        public int DefaultCurrency
        {
            get { return _defaultcurrency; }
            set
            {
                if (_defaultcurrency != value)
                {
                    _defaultcurrency = value;
                    HasChanges = true;
                }
            }
        }

        public int GatewayCurrency
        {
            get { return _gatewaycurrency; }
            set
            {
                if (_gatewaycurrency != value)
                {
                    _gatewaycurrency = value;
                    HasChanges = true;
                }
            }
        }

        public decimal ExchangeRate
        {
            get { return _exchangerate; }
            set
            {
                if (_exchangerate != value)
                {
                    _exchangerate = value;
                    HasChanges = true;
                }
            }
        }

        public DateTime DateAdded
        {
            get { return _dateadded; }
            set
            {
                if (_dateadded != value)
                {
                    _dateadded = value;
                    HasChanges = true;
                }
            }
        }

        public int AddedBy
        {
            get { return _addedby; }
            set
            {
                if (_addedby != value)
                {
                    _addedby = value;
                    HasChanges = true;
                }
            }
        }

        public DateTime DateUpdated
        {
            get { return _dateupdated; }
            set
            {
                if (_dateupdated != value)
                {
                    _dateupdated = value;
                    HasChanges = true;
                }
            }
        }

        public int ModifiedBy
        {
            get { return _modifiedby; }
            set
            {
                if (_modifiedby != value)
                {
                    _modifiedby = value;
                    HasChanges = true;
                }
            }
        }

        public string Flag
        {
            get { return _flag; }
            set
            {
                // String != compares contents ordinally, so null and string.Empty are different
                // values; MapData turning a NULL Flag into string.Empty over a null field
                // therefore raises HasChanges.
                if (_flag != value)
                {
                    _flag = value;
                    HasChanges = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads each column by name and assigns the properties in declaration order. The DataRow
        /// indexer throws if a column is missing, and any Parse that cannot read its text throws as
        /// well. The method therefore returns true whenever it completes and never returns false,
        /// and an exception partway through leaves the earlier properties already assigned.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            // Each non-NULL value is turned into text with ToString and read back with the
            // matching Parse, both using the current culture. For example, a column holding 42
            // becomes "42" and then 42, while a NULL column takes the fallback after the colon.
            BillingConfigId = row["BillingConfigId"] != DBNull.Value ? int.Parse(row["BillingConfigId"].ToString()) : 0;
            OwnerId = row["OwnerId"] != DBNull.Value ? int.Parse(row["OwnerId"].ToString()) : 0;
            // Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
            // whitespace, which is the text a bool column's ToString gives. A column that stores 1
            // or 0 as a number would throw FormatException here.
            BillingEnabled = row["BillingEnabled"] != DBNull.Value ? Boolean.Parse(row["BillingEnabled"].ToString()) : false;
            GatewayEnabled = row["GatewayEnabled"] != DBNull.Value ? Boolean.Parse(row["GatewayEnabled"].ToString()) : false;
            InvoicingEnabled = row["InvoicingEnabled"] != DBNull.Value ? Boolean.Parse(row["InvoicingEnabled"].ToString()) : false;
            ProratedBilling = row["ProratedBilling"] != DBNull.Value ? Boolean.Parse(row["ProratedBilling"].ToString()) : false;
            // NULL short columns fall back to Int16.MinValue (-32768) rather than 0, so a mapped
            // value of -32768 marks an absent column. Text outside -32768..32767 makes short.Parse
            // throw OverflowException.
            BillingDay = row["BillingDay"] != DBNull.Value ? short.Parse(row["BillingDay"].ToString()) : Int16.MinValue;
            BillingHour = row["BillingHour"] != DBNull.Value ? short.Parse(row["BillingHour"].ToString()) : Int16.MinValue;
            DecimalPrecision = row["DecimalPrecision"] != DBNull.Value ? short.Parse(row["DecimalPrecision"].ToString()) : Int16.MinValue;
            MaxRetry = row["MaxRetry"] != DBNull.Value ? short.Parse(row["MaxRetry"].ToString()) : Int16.MinValue;
            AutoBilling = row["AutoBilling"] != DBNull.Value ? Boolean.Parse(row["AutoBilling"].ToString()) : false;
            BeforeDueAlert = row["BeforeDueAlert"] != DBNull.Value ? short.Parse(row["BeforeDueAlert"].ToString()) : Int16.MinValue;
            AfterDueAlert = row["AfterDueAlert"] != DBNull.Value ? short.Parse(row["AfterDueAlert"].ToString()) : Int16.MinValue;
            GracePeriodEnabled = row["GracePeriodEnabled"] != DBNull.Value ? Boolean.Parse(row["GracePeriodEnabled"].ToString()) : false;
            // A NULL column maps to Int32.MinValue (-2147483648) instead of null, so code reading
            // a mapped object tests for that number rather than for HasValue; the same holds for
            // the other three nullable ints.
            GracePeriodDuration = row["GracePeriodDuration"] != DBNull.Value ? int.Parse(row["GracePeriodDuration"].ToString()) : Int32.MinValue;
            AccessLockEnabled = row["AccessLockEnabled"] != DBNull.Value ? Boolean.Parse(row["AccessLockEnabled"].ToString()) : false;
            AccessLockDuration = row["AccessLockDuration"] != DBNull.Value ? int.Parse(row["AccessLockDuration"].ToString()) : Int32.MinValue;
            SuspendUsers = row["SuspendUsers"] != DBNull.Value ? Boolean.Parse(row["SuspendUsers"].ToString()) : false;
            SuspendAfter = row["SuspendAfter"] != DBNull.Value ? int.Parse(row["SuspendAfter"].ToString()) : Int32.MinValue;
            DeleteUsersEnabled = row["DeleteUsersEnabled"] != DBNull.Value ? Boolean.Parse(row["DeleteUsersEnabled"].ToString()) : false;
            DeleteUserDuration = row["DeleteUserDuration"] != DBNull.Value ? int.Parse(row["DeleteUserDuration"].ToString()) : Int32.MinValue;
            UsageBillingEnabled = row["UsageBillingEnabled"] != DBNull.Value ? Boolean.Parse(row["UsageBillingEnabled"].ToString()) : false;
            UsagePercentage = row["UsagePercentage"] != DBNull.Value ? int.Parse(row["UsagePercentage"].ToString()) : Int32.MinValue;
            TaxEnabled = row["TaxEnabled"] != DBNull.Value ? Boolean.Parse(row["TaxEnabled"].ToString()) : false;
            // Both currency ids fall back to 0 on NULL, unlike the short and nullable columns,
            // which fall back to their type's MinValue.
            DefaultCurrency = row["DefaultCurrency"] != DBNull.Value ? int.Parse(row["DefaultCurrency"].ToString()) : 0;
            GatewayCurrency = row["GatewayCurrency"] != DBNull.Value ? int.Parse(row["GatewayCurrency"].ToString()) : 0;
            // The decimal makes the same current-culture round trip, so a value such as 1.5
            // formats and parses with the same separator and comes back unchanged.
            ExchangeRate = row["ExchangeRate"] != DBNull.Value ? decimal.Parse(row["ExchangeRate"].ToString()) : 0;
            // A NULL date becomes DateTime.UtcNow at the moment of mapping, so mapping the same
            // row twice gives different values. A parsed date goes through the default ToString
            // format, which has no fractional seconds, so milliseconds are dropped; for
            // 10:15:30.250 the property receives 10:15:30.
            DateAdded = row["DateAdded"] != DBNull.Value ? DateTime.Parse(row["DateAdded"].ToString()) : DateTime.UtcNow;
            AddedBy = row["AddedBy"] != DBNull.Value ? int.Parse(row["AddedBy"].ToString()) : 0;
            DateUpdated = row["DateUpdated"] != DBNull.Value ? DateTime.Parse(row["DateUpdated"].ToString()) : DateTime.UtcNow;
            ModifiedBy = row["ModifiedBy"] != DBNull.Value ? int.Parse(row["ModifiedBy"].ToString()) : 0;
            // Flag is never null after mapping: a NULL column yields string.Empty.
            Flag = row["Flag"] != DBNull.Value ? row["Flag"].ToString() : string.Empty;
            return true;

        }
    }
}
