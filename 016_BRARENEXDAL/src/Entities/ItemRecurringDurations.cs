using System;
using System.CodeDom.Compiler;
using System.Data;
using BRARENEX.DAL.Core.Base;

#region Usings
#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One billing period offered for an item: its length in months, its price, and whether it is
    /// the default choice, joined to the billing record and duration it belongs to.
    /// </summary>
    public class ItemRecurringDurations : BusinessBaseObject
    {

        #region Private Attributes

        private int _itemRecurringDurationId;
        private int _recurringDurationId;
        private int _recurringMonths;
        private decimal _recurringPrice;
        private bool _isDefault;
        private string _recurringDuration;
        private int _itemBillingDetailId;
        private int _ownerId;
        private int _sourceItemId;
        private int _sourceItemTypeId;

        #endregion

        #region Public Method

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemRecurringDurations"/> class.
        /// </summary>
        public ItemRecurringDurations() { }

        /// <summary>
        /// Maps the data.
        /// </summary>
        /// <param name="row">The row.</param>
        public override bool MapData(DataRow row)
        {
            // Each column is read by name, so the query feeding this row must return every column
            // listed here, even when some of them are null.
            this._itemRecurringDurationId = ((row["ItemRecurringDurationId"] != DBNull.Value)) ? (int)row["ItemRecurringDurationId"] : default(int);
            this._recurringDurationId = ((row["RecurringDurationId"] != DBNull.Value)) ? (int)row["RecurringDurationId"] : default(int);
            // A null month count maps to zero, so any code that divides by months or loops over
            // them has to guard against zero.
            this._recurringMonths = ((row["RecurringMonths"] != DBNull.Value)) ? (int)row["RecurringMonths"] : default(int);
            // A null price maps to zero, which looks the same as a period offered free once
            // mapped.
            this._recurringPrice = ((row["RecurringPrice"] != DBNull.Value)) ? (decimal)row["RecurringPrice"] : default(decimal);
            // A null default flag maps to false; nothing here makes sure exactly one period per
            // item is marked default.
            this._isDefault = ((row["IsDefault"] != DBNull.Value)) ? (bool)row["IsDefault"] : default(bool);
            // The duration text stays null when the column is null, unlike the numeric fields,
            // which fall back to zero.
            this._recurringDuration = (row["RecurringDuration"] != DBNull.Value) ? (string)row["RecurringDuration"] : default(string);
            // This id links the period to its ItemBillingDetails record; zero means the column was
            // null.
            this._itemBillingDetailId = ((row["ItemBillingDetailId"] != DBNull.Value)) ? (int)row["ItemBillingDetailId"] : default(int);
            this._ownerId = ((row["OwnerId"] != DBNull.Value)) ? (int)row["OwnerId"] : default(int);
            this._sourceItemId = ((row["SourceItemId"] != DBNull.Value)) ? (int)row["SourceItemId"] : default(int);
            this._sourceItemTypeId = ((row["SourceItemTypeId"] != DBNull.Value)) ? (int)row["SourceItemTypeId"] : default(int);
            // Always returns true; missing columns or mismatched types throw instead.
            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ItemRecurringDuration id.
        /// </summary>
        /// <value>
        /// The ItemRecurringDuration id.
        /// </value>
        public int ItemRecurringDurationId
        {
            get { return this._itemRecurringDurationId; }
            set { this._itemRecurringDurationId = value; }
        }

        /// <summary>
        /// Gets or sets the recurring duration id.
        /// </summary>
        /// <value>
        /// The recurring duration id.
        /// </value>
        public int RecurringDurationId
        {
            get { return this._recurringDurationId; }
            set { this._recurringDurationId = value; }
        }

        /// <summary>
        /// Gets or sets the recurring months.
        /// </summary>
        /// <value>
        /// The recurring months.
        /// </value>
        public int RecurringMonths
        {
            get { return this._recurringMonths; }
            set { this._recurringMonths = value; }
        }

        /// <summary>
        /// Gets or sets the recurring price.
        /// </summary>
        /// <value>
        /// The recurring price.
        /// </value>
        public decimal RecurringPrice
        {
            get { return this._recurringPrice; }
            set { this._recurringPrice = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is default; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefault
        {
            get { return this._isDefault; }
            set { this._isDefault = value; }
        }
        /// <summary>
        /// Gets or sets the recurring duration.
        /// </summary>
        /// <value>
        /// The recurring duration.
        /// </value>
        public string RecurringDuration
        {
            get { return this._recurringDuration; }
            set { this._recurringDuration = value; }
        }

        /// <summary>
        /// Gets or sets the ItemBillingDetail id.
        /// </summary>
        /// <value>
        /// The ItemBillingDetail id.
        /// </value>
        public int ItemBillingDetailId
        {
            get { return this._itemBillingDetailId; }
            set { this._itemBillingDetailId = value; }
        }

        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        /// <value>
        /// The owner id.
        /// </value>
        public int OwnerId
        {
            get { return this._ownerId; }
            set { this._ownerId = value; }
        }

        /// <summary>
        /// Gets or sets the source item id.
        /// </summary>
        /// <value>
        /// The source item id.
        /// </value>
        public int SourceItemId
        {
            get { return this._sourceItemId; }
            set { this._sourceItemId = value; }
        }

        /// <summary>
        /// Gets or sets the source item type id.
        /// </summary>
        /// <value>
        /// The source item type id.
        /// </value>
        public int SourceItemTypeId
        {
            get { return this._sourceItemTypeId; }
            set { this._sourceItemTypeId = value; }
        }
        #endregion

    }
}
