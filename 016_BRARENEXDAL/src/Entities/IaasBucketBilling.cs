/*
 * Holds one billing row plus filter, paging and sorting values, and fills itself from an ADO.NET
 * DataRow through MapData. Each string property trims its value on read and writes the trimmed
 * copy back to the field, while every setter stores the raw value untouched. Numeric and DateTime
 * properties pass values straight through with no checks. MapData gets each column name from the
 * custom attribute on the matching PopulateOptions member. It assigns a property only when the row
 * passes DataHelper's check and its table has that column; otherwise the earlier value is kept.
 * Because mapping goes through the setters, mapped strings are trimmed on their first read, not
 * during mapping.
 */
using BRARENEX.Common.Helpers.Extensions;
using BRARENEX.DAL.Core.ADO;
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public partial class IaasBucketBilling : BusinessBaseObject
    {
        /// <summary>
        /// Integer key of this record, filled by MapData with To&lt;int&gt;(). It keeps its prior
        /// value, 0 on a new instance, when the column is skipped.
        /// </summary>
        private int _iaasBucketBillingId;
        /// <summary>
        /// A second integer id, mapped the same way as _iaasBucketBillingId; nothing in this class
        /// links the two values.
        /// </summary>
        private int _iaasBillingId;
        /// <summary>
        /// From here on the string fields may hold surrounding whitespace until their property
        /// getter trims them in place.
        /// </summary>
        private string _invoiceId;
        private string _payerAccountId;
        private string _linkedAccountId;
        private string _recordType;
        private string _recordId;
        /// <summary>
        /// Billing and usage dates are kept as strings as read from the row, so no date parsing or
        /// ordering check happens on them here; StartDate and EndDate are the typed DateTime
        /// values.
        /// </summary>
        private string _billingStartDate;
        private string _billingEndDate;
        private string _productName;
        private string _subscriptionId;
        private string _pricingPlanId;
        private string _usageType;
        private string _operation;
        private string _availabilityZone;
        private string _reservedInstance;
        private string _itemDescription;
        private string _usageStartDate;
        private string _usageEndDate;
        /// <summary>
        /// Quantity and rate stay strings, unlike _itemPrice, so any arithmetic on them needs a
        /// parse by the caller.
        /// </summary>
        private string _usageQuantity;
        /// <summary>
        /// The only decimal field; MapData converts it with To&lt;decimal&gt;() and passes no
        /// default argument.
        /// </summary>
        private decimal _itemPrice;
        private string _rate;
        private string _resourceId;
        private string _parserInstanceUuid;
        /// <summary>
        /// Plain ints mapped like the ids; nothing in this class computes or checks them.
        /// </summary>
        private int _numOfRows;
        private int _vmUsageDataId;
        private string _fileName;
        private string _userName;
        private string _itemName;
        private string _ownerName;
        private string _flag;
        /// <summary>
        /// Typed DateTime bounds; default(DateTime), which is DateTime.MinValue, until set or
        /// mapped.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Paging and sorting values, which MapData can fill from the row like any other column;
        /// any int, including 0 or a negative number, is stored as given.
        /// </summary>
        private int _currentPage;
        private int _pageSize;
        private string _sortOrder;
        private string _sortBy;

        /// <summary>
        /// The getter trims and saves the result to the field. For example, after setting " abc " a
        /// read returns "abc" and the field now holds "abc". Null comes back as null.
        /// </summary>
        public string BillingStartDate
        {
            get
            {
                // The null check keeps Trim from being called on an unset field, which would throw
                // NullReferenceException.
                if (_billingStartDate != null)
                     this._billingStartDate = this._billingStartDate.Trim();
                return _billingStartDate;
            }
            set
            {
                // Stores the raw value; trimming is deferred to the next read.
                _billingStartDate = value;
            }
        }
        /// <summary>
        /// Same trim-on-read pattern as BillingStartDate: the stored string is replaced by its
        /// trimmed form on each read.
        /// </summary>
        public string BillingEndDate
        {
            get
            {
                if(_billingEndDate != null)
                    this._billingEndDate = this._billingEndDate.Trim();
                return _billingEndDate;
            }
            set
            {
                _billingEndDate = value;
            }
        }
        /// <summary>
        /// Plain pass-through; no rounding, scale or sign check is applied to the decimal.
        /// </summary>
        public decimal ItemPrice
        {
            get
            {
                return _itemPrice;
            }
            set
            {
                _itemPrice = value;
            }
        }
        /// <summary>
        /// Trims on read, so a whitespace-only value becomes an empty string after its first read.
        /// </summary>
        public string UserName
        {
            get
            {
                if (_userName != null)
                    this._userName = this._userName.Trim();
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        public string ItemName
        {
            get
            {
                if (_itemName != null)
                    this._itemName = this._itemName.Trim();
                return _itemName;
            }
            set
            {
                _itemName = value;
            }
        }
        /// <summary>
        /// Same trim-and-store getter; reading changes the field, so the stored value differs from
        /// what was set whenever it had surrounding spaces.
        /// </summary>
        public string OwnerName
        {
            get
            {
                if (_ownerName != null)
                    this._ownerName = this._ownerName.Trim();
                return _ownerName;
            }
            set
            {
                _ownerName = value;
            }
        }
        /// <summary>
        /// The flag is a free-form string here; its trimmed text is returned as is, with no change
        /// of case and no check against a set of values.
        /// </summary>
        public string Flag
        {
            get
            {
                if (_flag != null)
                    this._flag = this._flag.Trim();
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }
        /// <summary>
        /// No validation: any int, including 0 or a negative number, is accepted.
        /// </summary>
        public int IaasBucketBillingId
        {
            get
            {
                return _iaasBucketBillingId;
            }
            set
            {
                _iaasBucketBillingId = value;
            }
        }
        public int IaasBillingId
        {
            get
            {
                return _iaasBillingId;
            }
            set
            {
                _iaasBillingId = value;
            }
        }
        /// <summary>
        /// Trim-on-read like the other string properties; the getter writes the trimmed value back,
        /// so a read updates the field.
        /// </summary>
        public string InvoiceId
        {
            get
            {
                if (_invoiceId != null)
                    this._invoiceId = this._invoiceId.Trim();
                return _invoiceId;
            }
            set
            {
                _invoiceId = value;
            }
        }
        /// <summary>
        /// Account id text is trimmed only; no format or length rule is applied.
        /// </summary>
        public string PayerAccountId
        {
            get
            {
                if (_payerAccountId != null)
                    this._payerAccountId = this._payerAccountId.Trim();
                return _payerAccountId;
            }
            set
            {
                _payerAccountId = value;
            }
        }
        public string LinkedAccountId
        {
            get
            {
                if (_linkedAccountId != null)
                    this._linkedAccountId = this._linkedAccountId.Trim();
                return _linkedAccountId;
            }
            set
            {
                _linkedAccountId = value;
            }
        }
        public string RecordType
        {
            get
            {
                if (_recordType != null)
                    this._recordType = this._recordType.Trim();
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }
        public string RecordId
        {
            get
            {
                if (_recordId != null)
                    this._recordId = this._recordId.Trim();
                return _recordId;
            }
            set
            {
                _recordId = value;
            }
        }
        /// <summary>
        /// Same trimming getter; an empty string stays empty and is not turned into null.
        /// </summary>
        public string ProductName
        {
            get
            {
                if (_productName != null)
                    this._productName = this._productName.Trim();
                return _productName;
            }
            set
            {
                _productName = value;
            }
        }
        public string SubscriptionId
        {
            get
            {
                if (_subscriptionId != null)
                    this._subscriptionId = this._subscriptionId.Trim();
                return _subscriptionId;
            }
            set
            {
                _subscriptionId = value;
            }
        }
        public string PricingPlanId
        {
            get
            {
                if (_pricingPlanId != null)
                    this._pricingPlanId = this._pricingPlanId.Trim();
                return _pricingPlanId;
            }
            set
            {
                _pricingPlanId = value;
            }
        }
        public string UsageType
        {
            get
            {
                if (_usageType != null)
                    this._usageType = this._usageType.Trim();
                return _usageType;
            }
            set
            {
                _usageType = value;
            }
        }
        public string Operation
        {
            get
            {
                if (_operation != null)
                    this._operation = this._operation.Trim();
                return _operation;
            }
            set
            {
                _operation = value;
            }
        }
        public string AvailabilityZone
        {
            get
            {
                if (_availabilityZone != null)
                    this._availabilityZone = this._availabilityZone.Trim();
                return _availabilityZone;
            }
            set
            {
                _availabilityZone = value;
            }
        }
        /// <summary>
        /// Kept as text, so any yes/no meaning has to be interpreted by the caller.
        /// </summary>
        public string ReservedInstance
        {
            get
            {
                if (_reservedInstance != null)
                    this._reservedInstance = this._reservedInstance.Trim();
                return _reservedInstance;
            }
            set
            {
                _reservedInstance = value;
            }
        }
        public string ItemDescription
        {
            get
            {
                if (_itemDescription != null)
                    this._itemDescription = this._itemDescription.Trim();
                return _itemDescription;
            }
            set
            {
                _itemDescription = value;
            }
        }
        /// <summary>
        /// The usage dates are neither parsed nor compared here; a start later than the end is
        /// stored as is.
        /// </summary>
        public string UsageStartDate
        {
            get
            {
                if (_usageStartDate != null)
                    this._usageStartDate = this._usageStartDate.Trim();
                return _usageStartDate;
            }
            set
            {
                _usageStartDate = value;
            }
        }
        public string UsageEndDate
        {
            get
            {
                if (_usageEndDate != null)
                    this._usageEndDate = this._usageEndDate.Trim();
                return _usageEndDate;
            }
            set
            {
                _usageEndDate = value;
            }
        }
        /// <summary>
        /// Quantity text is trimmed but not converted to a number.
        /// </summary>
        public string UsageQuantity
        {
            get
            {
                if (_usageQuantity != null)
                    this._usageQuantity = this._usageQuantity.Trim();
                return _usageQuantity;
            }
            set
            {
                _usageQuantity = value;
            }
        }
        public string Rate
        {
            get
            {
                if (_rate != null)
                    this._rate = this._rate.Trim();
                return _rate;
            }
            set
            {
                _rate = value;
            }
        }
        public string ResourceId
        {
            get
            {
                if (_resourceId != null)
                    this._resourceId = this._resourceId.Trim();
                return _resourceId;
            }
            set
            {
                _resourceId = value;
            }
        }
        /// <summary>
        /// Trimmed on read like every string property; the text is not parsed or validated as a
        /// UUID here.
        /// </summary>
        public string ParserInstanceUuid
        {
            get
            {
                if (_parserInstanceUuid != null)
                    this._parserInstanceUuid = this._parserInstanceUuid.Trim();
                return _parserInstanceUuid;
            }
            set
            {
                _parserInstanceUuid = value;
            }
        }
        /// <summary>
        /// Int pass-through; MapData fills it with To&lt;int&gt;().
        /// </summary>
        public int NumOfRows
        {
            get
            {
                return _numOfRows;
            }
            set
            {
                _numOfRows = value;
            }
        }
        public int VmUsageDataId
        {
            get
            {
                return _vmUsageDataId;
            }
            set
            {
                _vmUsageDataId = value;
            }
        }
        public string FileName
        {
            get
            {
                if (_fileName != null)
                    this._fileName = this._fileName.Trim();
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
        /// <summary>
        /// The DateTime value passes through unchanged, with no conversion of its Kind.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
            }
        }
        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }
        /// <summary>
        /// Page number stored as given; no code here clamps it or relates it to PageSize.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                _currentPage = value;
            }
        }
        public int PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
            }
        }
        /// <summary>
        /// Sort direction text is trimmed on read but not checked against any allowed set of
        /// values.
        /// </summary>
        public string SortOrder
        {
            get
            {
                if (_sortOrder != null)
                    this._sortOrder = this._sortOrder.Trim();
                return _sortOrder;
            }
            set
            {
                _sortOrder = value;
            }
        }
        /// <summary>
        /// Sort column text is only trimmed; it is not matched against the mapped columns.
        /// </summary>
        public string SortBy
        {
            get
            {
                if (_sortBy != null)
                    this._sortBy = this._sortBy.Trim();
                return _sortBy;
            }
            set
            {
                _sortBy = value;
            }
        }
        /// <summary>
        /// Overrides the base mapping hook. For each property it resolves the source column name
        /// from the PopulateOptions member's custom attribute, checks the row, converts the cell
        /// with To&lt;T&gt;() and assigns through the setter. Properties whose column fails either
        /// check keep their previous values, so the same instance can be filled from several
        /// partial rows.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            // && short-circuits, so Columns.Contains runs only after
            // DataHelper.IsDataPopulationValid passes. Both must hold before the cell is indexed,
            // so a column the table lacks is skipped rather than read. The attribute lookup is
            // repeated for each use of the name.
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.IaasBucketBillingId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.IaasBucketBillingId.GetCustomAttribute().SourceColumnName))
            {
                // Int columns call To<int>() with no default argument, unlike the string mappings,
                // which pass string.Empty.
                IaasBucketBillingId = row[IaasBucketBilling.PopulateOptions.IaasBucketBillingId.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.IaasBillingId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.IaasBillingId.GetCustomAttribute().SourceColumnName))
            {
                IaasBillingId = row[IaasBucketBilling.PopulateOptions.IaasBillingId.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.InvoiceId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.InvoiceId.GetCustomAttribute().SourceColumnName))
            {
                // String columns pass string.Empty as the default argument to To<string>.
                InvoiceId = row[IaasBucketBilling.PopulateOptions.InvoiceId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.PayerAccountId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.PayerAccountId.GetCustomAttribute().SourceColumnName))
            {
                PayerAccountId = row[IaasBucketBilling.PopulateOptions.PayerAccountId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.LinkedAccountId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.LinkedAccountId.GetCustomAttribute().SourceColumnName))
            {
                LinkedAccountId = row[IaasBucketBilling.PopulateOptions.LinkedAccountId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.RecordType.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.RecordType.GetCustomAttribute().SourceColumnName))
            {
                RecordType = row[IaasBucketBilling.PopulateOptions.RecordType.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.RecordId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.RecordId.GetCustomAttribute().SourceColumnName))
            {
                RecordId = row[IaasBucketBilling.PopulateOptions.RecordId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.BillingStartDate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.BillingStartDate.GetCustomAttribute().SourceColumnName))
            {
                // The billing date columns are read as strings, not DateTime, to match their
                // string backing fields.
                BillingStartDate = row[IaasBucketBilling.PopulateOptions.BillingStartDate.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.BillingEndDate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.BillingEndDate.GetCustomAttribute().SourceColumnName))
            {
                BillingEndDate = row[IaasBucketBilling.PopulateOptions.BillingEndDate.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ProductName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ProductName.GetCustomAttribute().SourceColumnName))
            {
                ProductName = row[IaasBucketBilling.PopulateOptions.ProductName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.SubscriptionId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.SubscriptionId.GetCustomAttribute().SourceColumnName))
            {
                SubscriptionId = row[IaasBucketBilling.PopulateOptions.SubscriptionId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.PricingPlanId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.PricingPlanId.GetCustomAttribute().SourceColumnName))
            {
                PricingPlanId = row[IaasBucketBilling.PopulateOptions.PricingPlanId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.UsageType.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.UsageType.GetCustomAttribute().SourceColumnName))
            {
                UsageType = row[IaasBucketBilling.PopulateOptions.UsageType.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.Operation.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.Operation.GetCustomAttribute().SourceColumnName))
            {
                Operation = row[IaasBucketBilling.PopulateOptions.Operation.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.AvailabilityZone.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.AvailabilityZone.GetCustomAttribute().SourceColumnName))
            {
                AvailabilityZone = row[IaasBucketBilling.PopulateOptions.AvailabilityZone.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ReservedInstance.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ReservedInstance.GetCustomAttribute().SourceColumnName))
            {
                ReservedInstance = row[IaasBucketBilling.PopulateOptions.ReservedInstance.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ItemDescription.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ItemDescription.GetCustomAttribute().SourceColumnName))
            {
                ItemDescription = row[IaasBucketBilling.PopulateOptions.ItemDescription.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.UsageStartDate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.UsageStartDate.GetCustomAttribute().SourceColumnName))
            {
                UsageStartDate = row[IaasBucketBilling.PopulateOptions.UsageStartDate.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.UsageEndDate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.UsageEndDate.GetCustomAttribute().SourceColumnName))
            {
                UsageEndDate = row[IaasBucketBilling.PopulateOptions.UsageEndDate.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.UsageQuantity.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.UsageQuantity.GetCustomAttribute().SourceColumnName))
            {
                UsageQuantity = row[IaasBucketBilling.PopulateOptions.UsageQuantity.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ItemPrice.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ItemPrice.GetCustomAttribute().SourceColumnName))
            {
                // The price is converted with To<decimal>() and no fallback argument.
                ItemPrice = row[IaasBucketBilling.PopulateOptions.ItemPrice.GetCustomAttribute().SourceColumnName].To<decimal>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.Rate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.Rate.GetCustomAttribute().SourceColumnName))
            {
                Rate = row[IaasBucketBilling.PopulateOptions.Rate.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ResourceId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ResourceId.GetCustomAttribute().SourceColumnName))
            {
                ResourceId = row[IaasBucketBilling.PopulateOptions.ResourceId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ParserInstanceUuid.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ParserInstanceUuid.GetCustomAttribute().SourceColumnName))
            {
                ParserInstanceUuid = row[IaasBucketBilling.PopulateOptions.ParserInstanceUuid.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.NumOfRows.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.NumOfRows.GetCustomAttribute().SourceColumnName))
            {
                // NumOfRows is read from the row like a normal column, not counted from the table.
                NumOfRows = row[IaasBucketBilling.PopulateOptions.NumOfRows.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.VmUsageDataId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.VmUsageDataId.GetCustomAttribute().SourceColumnName))
            {
                VmUsageDataId = row[IaasBucketBilling.PopulateOptions.VmUsageDataId.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.FileName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.FileName.GetCustomAttribute().SourceColumnName))
            {
                FileName = row[IaasBucketBilling.PopulateOptions.FileName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.UserName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.UserName.GetCustomAttribute().SourceColumnName))
            {
                UserName = row[IaasBucketBilling.PopulateOptions.UserName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.ItemName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.ItemName.GetCustomAttribute().SourceColumnName))
            {
                ItemName = row[IaasBucketBilling.PopulateOptions.ItemName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.OwnerName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.OwnerName.GetCustomAttribute().SourceColumnName))
            {
                OwnerName = row[IaasBucketBilling.PopulateOptions.OwnerName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.Flag.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.Flag.GetCustomAttribute().SourceColumnName))
            {
                Flag = row[IaasBucketBilling.PopulateOptions.Flag.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.StartDate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.StartDate.GetCustomAttribute().SourceColumnName))
            {
                // StartDate and EndDate are the only DateTime conversions in this method.
                StartDate = row[IaasBucketBilling.PopulateOptions.StartDate.GetCustomAttribute().SourceColumnName].To<DateTime>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.EndDate.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.EndDate.GetCustomAttribute().SourceColumnName))
            {
                EndDate = row[IaasBucketBilling.PopulateOptions.EndDate.GetCustomAttribute().SourceColumnName].To<DateTime>();
            }
            // PageSize is mapped before CurrentPage; the order does not matter because each
            // assignment is independent.
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.PageSize.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.PageSize.GetCustomAttribute().SourceColumnName))
            {
                PageSize = row[IaasBucketBilling.PopulateOptions.PageSize.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.CurrentPage.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.CurrentPage.GetCustomAttribute().SourceColumnName))
            {
                CurrentPage = row[IaasBucketBilling.PopulateOptions.CurrentPage.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.SortOrder.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.SortOrder.GetCustomAttribute().SourceColumnName))
            {
                SortOrder = row[IaasBucketBilling.PopulateOptions.SortOrder.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketBilling.PopulateOptions.SortBy.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketBilling.PopulateOptions.SortBy.GetCustomAttribute().SourceColumnName))
            {
                SortBy = row[IaasBucketBilling.PopulateOptions.SortBy.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }

            // No path returns false, so the result cannot tell a fully mapped row from one where
            // nothing matched.
            return true;
        }
    }
}
