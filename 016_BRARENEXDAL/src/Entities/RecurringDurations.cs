using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using BRARENEX.DAL.Core.Base;

#region Usings
#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One available recurring duration, such as a display name with a length in months; owner and
    /// deleted state are nullable, so a row may belong to no owner.
    /// </summary>
    public class RecurringDurations : BusinessBaseObject
    {

        #region Private Attributes

        private int _recurringDurationId;
        private string _displayName;
        private int _months;
        private int? _ownerId;
        private bool? _isDeleted;
        private string _recurringType;
        private int? _addedBy;
        private int? _modifiedBy;
        private int? _deletedBy;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringDurations"/> class.
        /// </summary>
        public RecurringDurations() { }

        /// <summary>
        /// Maps the data.
        /// </summary>
        /// <param name="row">The row.</param>
        public override bool MapData(DataRow row)
        {
            // Columns are read by name and unboxed with direct casts, so the column types must
            // match int, string and bool exactly or the cast throws.
            this._recurringDurationId = ((row["RecurringDurationId"] != DBNull.Value)) ? (int)row["RecurringDurationId"] : default(int);
            this._displayName = (row["DisplayName"] != DBNull.Value) ? (string)row["DisplayName"] : default(string);
            // A null month count maps to zero, so callers using Months in date or price arithmetic
            // must allow for zero.
            this._months = ((row["Months"] != DBNull.Value)) ? (int)row["Months"] : default(int);
            // Owner is nullable here, unlike the int owner id in ItemBillingDetails and
            // ItemRecurringDurations, so a null owner stays null instead of becoming zero.
            this._ownerId = (row["OwnerId"] != DBNull.Value) ? (int?)row["OwnerId"] : null;
            // IsDeleted stays null when the column is null, so callers must decide whether null
            // counts as deleted; ItemBillingDetails maps the same case to false.
            this._isDeleted = (row["IsDeleted"] != DBNull.Value) ? (bool?)row["IsDeleted"] : null;
            this._recurringType = (row["RecurringType"] != DBNull.Value) ? (string)row["RecurringType"] : default(string);
            this._addedBy = (row["AddedBy"] != DBNull.Value) ? (int?)row["AddedBy"] : null;
            this._modifiedBy = (row["ModifiedBy"] != DBNull.Value) ? (int?)row["ModifiedBy"] : null;
            this._deletedBy = (row["DeletedBy"] != DBNull.Value) ? (int?)row["DeletedBy"] : null;
            // Always returns true; failures surface as exceptions from the column lookups or
            // casts.
            return true;
        }

        #endregion

        #region Public Properties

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
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName
        {
            get { return this._displayName; }
            set { this._displayName = value; }
        }

        /// <summary>
        /// Gets or sets the months.
        /// </summary>
        /// <value>
        /// The months.
        /// </value>
        public int Months
        {
            get { return this._months; }
            set { this._months = value; }
        }

        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        /// <value>
        /// The owner id.
        /// </value>
        public int? OwnerId
        {
            get { return this._ownerId; }
            set { this._ownerId = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
        /// </value>
        public bool? IsDeleted
        {
            get { return this._isDeleted; }
            set { this._isDeleted = value; }
        }

        /// <summary>
        /// Gets or sets the type of the recurring.
        /// </summary>
        /// <value>
        /// The type of the recurring.
        /// </value>
        public string RecurringType
        {
            get { return this._recurringType; }
            set { this._recurringType = value; }
        }

        /// <summary>
        /// Gets or sets the added by.
        /// </summary>
        /// <value>
        /// The added by.
        /// </value>
        public int? AddedBy
        {
            get { return this._addedBy; }
            set { this._addedBy = value; }
        }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public int? ModifiedBy
        {
            get { return this._modifiedBy; }
            set { this._modifiedBy = value; }
        }

        /// <summary>
        /// Gets or sets the deleted by.
        /// </summary>
        /// <value>
        /// The deleted by.
        /// </value>
        public int? DeletedBy
        {
            get { return this._deletedBy; }
            set { this._deletedBy = value; }
        }

        #endregion

    }
}
