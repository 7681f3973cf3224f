using System;
using System.CodeDom.Compiler;
using System.Data;
using BRARENEX.DAL.Core.Base;

#region Usings
#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One billing record per item, filled from a database row by MapData; its prices and discounts
    /// are decimals so amounts keep exact base-ten values.
    /// </summary>
    public class ItemBillingDetails : BusinessBaseObject
    {

        #region Private Attributes

        private int _itemBillingDetailId;
        private int _sourceItemId;
        private int _sellableItemTypeId;
        private decimal _setupPrice;
        private decimal _defaultSetupDiscount;
        private decimal _defaultRecurringDiscount;
        private decimal _promotionalPrice;
        private int _promotionalDurationId;
        private int _ownerId;
        private string _promotionalDuration;
        private bool _isUsageBased;
        private bool _isDeleted;
        private int? _addedBy;
        private int? _modifiedBy;
        private int? _deletedBy;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemBillingDetails"/> class.
        /// </summary>
        public ItemBillingDetails() { }

        /// <summary>
        /// Maps the data.
        /// </summary>
        /// <param name="row">The row.</param>
        public override bool MapData(DataRow row)
        {
            // Every column is read by name, so a row lacking any of these columns throws an
            // ArgumentException rather than leaving a default in place.
            this._itemBillingDetailId = ((row["ItemBillingDetailId"] != DBNull.Value)) ? (int)row["ItemBillingDetailId"] : default(int);
            // Unboxing with a direct cast needs the column to hold exactly this type, so a bigint
            // or smallint column throws InvalidCastException instead of converting.
            this._sourceItemId = ((row["SourceItemId"] != DBNull.Value)) ? (int)row["SourceItemId"] : default(int);
            this._sellableItemTypeId = ((row["SellableItemTypeId"] != DBNull.Value)) ? (int)row["SellableItemTypeId"] : default(int);
            // A null price or discount becomes zero here, so a missing value cannot be told apart
            // from a real zero once mapped.
            this._setupPrice = ((row["SetupPrice"] != DBNull.Value)) ? (decimal)row["SetupPrice"] : default(decimal);
            this._defaultSetupDiscount = ((row["DefaultSetupDiscount"] != DBNull.Value)) ? (decimal)row["DefaultSetupDiscount"] : default(decimal);
            this._defaultRecurringDiscount = ((row["DefaultRecurringDiscount"] != DBNull.Value)) ? (decimal)row["DefaultRecurringDiscount"] : default(decimal);
            this._promotionalPrice = ((row["PromotionalPrice"] != DBNull.Value)) ? (decimal)row["PromotionalPrice"] : default(decimal);
            // A null duration id maps to zero, which reads as "no promotional duration" only if no
            // real duration row uses id zero.
            this._promotionalDurationId = ((row["PromotionalDurationId"] != DBNull.Value)) ? (int)row["PromotionalDurationId"] : default(int);
            this._ownerId = ((row["OwnerId"] != DBNull.Value)) ? (int)row["OwnerId"] : default(int);
            // Unlike the numeric columns, a null text column stays null rather than becoming an
            // empty string, so callers must check for null.
            this._promotionalDuration = (row["PromotionalDuration"] != DBNull.Value) ? (string)row["PromotionalDuration"] : default(string);
            // A null flag maps to false, so a row with an unknown usage-based or deleted state is
            // treated as not usage based and not deleted.
            this._isUsageBased = ((row["IsUsageBased"] != DBNull.Value)) ? (bool)row["IsUsageBased"] : default(bool);
            this._isDeleted = ((row["IsDeleted"] != DBNull.Value)) ? (bool)row["IsDeleted"] : default(bool);
            // The audit columns keep null through a nullable cast, so "never modified" or "never
            // deleted" survives the mapping instead of turning into zero.
            this._addedBy = (row["AddedBy"] != DBNull.Value) ? (int?)row["AddedBy"] : null;
            this._modifiedBy = (row["ModifiedBy"] != DBNull.Value) ? (int?)row["ModifiedBy"] : null;
            this._deletedBy = (row["DeletedBy"] != DBNull.Value) ? (int?)row["DeletedBy"] : null;
            // Always returns true; a bad row ends in an exception rather than a false result.
            return true;
        }

        #endregion

        #region Public Properties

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
        /// Gets or sets the sellable item type id.
        /// </summary>
        /// <value>
        /// The sellable item type id.
        /// </value>
        public int SellableItemTypeId
        {
            get { return this._sellableItemTypeId; }
            set { this._sellableItemTypeId = value; }
        }

        /// <summary>
        /// Gets or sets the setup price.
        /// </summary>
        /// <value>
        /// The setup price.
        /// </value>
        public decimal SetupPrice
        {
            get { return this._setupPrice; }
            set { this._setupPrice = value; }
        }

        /// <summary>
        /// Gets or sets the default setup discount.
        /// </summary>
        /// <value>
        /// The default setup discount.
        /// </value>
        public decimal DefaultSetupDiscount
        {
            get { return this._defaultSetupDiscount; }
            set { this._defaultSetupDiscount = value; }
        }

        /// <summary>
        /// Gets or sets the default recurring discount.
        /// </summary>
        /// <value>
        /// The default recurring discount.
        /// </value>
        public decimal DefaultRecurringDiscount
        {
            get { return this._defaultRecurringDiscount; }
            set { this._defaultRecurringDiscount = value; }
        }

        /// <summary>
        /// Gets or sets the promotional price.
        /// </summary>
        /// <value>
        /// The promotional price.
        /// </value>
        public decimal PromotionalPrice
        {
            get { return this._promotionalPrice; }
            set { this._promotionalPrice = value; }
        }

        /// <summary>
        /// Gets or sets the promotional duration id.
        /// </summary>
        /// <value>
        /// The promotional duration id.
        /// </value>
        public int PromotionalDurationId
        {
            get { return this._promotionalDurationId; }
            set { this._promotionalDurationId = value; }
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
        /// Gets or sets the promotional duration.
        /// </summary>
        /// <value>
        /// The promotional duration.
        /// </value>
        public string PromotionalDuration
        {
            get { return this._promotionalDuration; }
            set { this._promotionalDuration = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is usage based.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is usage based; otherwise, <c>false</c>.
        /// </value>
        public bool IsUsageBased
        {
            get { return this._isUsageBased; }
            set { this._isUsageBased = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
        /// </value>
        public bool IsDeleted
        {
            get { return this._isDeleted; }
            set { this._isDeleted = value; }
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
