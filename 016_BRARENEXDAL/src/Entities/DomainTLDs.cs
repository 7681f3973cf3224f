/*
 * Holds a TLD's pricing and settings for a domain registration and user: a base price, renewal and
 * transfer prices, a separate price for each term from two to ten years, minimum and maximum
 * years, a restore cost, and active, starred, transfer and sync flags. Nullable ids record who
 * added, modified or deleted it, and sort and paging values go with it. The MapData override reads
 * nothing from the row, so every value comes from property assignments.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class DomainTLDs : BusinessBaseObject
    {
        #region Members
        private int _TLDId;
        private int _UserId;
        private int _DomainRegId;
        private System.String _TLDName = default(System.String);
        private System.String _DomainRegistrar = default(System.String);
        private System.Double _Price;
        private System.Double _RenewalPrice;
        private System.Double _TransferPrice;
        private System.Double _TwoYearsPrice;
        private System.Double _ThreeYearsPrice;
        private System.Double _FourYearsPrice;
        private System.Double _FiveYearsPrice;
        private System.Double _SixYearsPrice;
        private System.Double _SevenYearsPrice;
        private System.Double _EightYearsPrice;
        private System.Double _NineYearsPrice;
        private System.Double _TenYearsPrice;
        private System.Boolean _IsUpdate;
        private System.Boolean _IsDeleted = default(System.Boolean);
        private System.Int32? _AddedBy = default(System.Int32?);
        private System.Int32? _ModifiedBy = default(System.Int32?);
        private System.Int32? _DeletedBy = default(System.Int32?);
        private System.String _SortOrder;
        private System.String _SortBy;
        private int _CurrentPage;
        private int _PageSize;
        #endregion

        #region Properties

        public int TLDId { get; set; }
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public System.String TLDName { get; set; }
        /// <summary>
        /// The registrar's extra attributes a domain under this TLD asks for at registration.
        /// </summary>
        public System.String ExtendedAttributes { get; set; }
        public System.String DomainRegistrar { get; set; }
        public System.Double Price { get; set; }
        public System.Double RenewalPrice { get; set; }
        public System.Double TransferPrice { get; set; }
        public System.Double TwoYearsPrice { get; set; }
        public System.Double ThreeYearsPrice { get; set; }
        public System.Double FourYearsPrice { get; set; }
        public System.Double FiveYearsPrice { get; set; }
        public System.Double SixYearsPrice { get; set; }
        public System.Double SevenYearsPrice { get; set; }
        public System.Double EightYearsPrice { get; set; }
        public System.Double NineYearsPrice { get; set; }
        public System.Double TenYearsPrice { get; set; }
        public System.Boolean IsUpdate { get; set; }
        public System.Boolean IsDeleted { get; set; }
        /// <summary>
        /// MinYear and MaxYear are plain ints with no check against each other or against the
        /// per-year prices; left unset, both are 0.
        /// </summary>
        public int MinYear { get; set; }
        public int MaxYear { get; set; }
        public System.Double RestoreCost { get; set; }
        public System.String Description { get; set; }
        public System.Boolean IsActive { get; set; }
        public System.Boolean IsStarred { get; set; }
        public System.Boolean Transfer { get; set; }
        public System.Boolean IsSyncDomainsInList { get; set; }
        public int UpdatedCount { get; set; }
        /// <summary>
        /// InsertedDate and IsMissingDLD are nullable, so null means no value was given, which is
        /// distinct from a default date or false.
        /// </summary>
        public System.DateTime? InsertedDate { get; set; }
        public System.Boolean? IsMissingDLD { get; set; }
        /// <summary>
        /// Null in AddedBy, ModifiedBy or DeletedBy means no user id was recorded for that action.
        /// </summary>
        public System.Int32? AddedBy { set; get; }
        public System.Int32? ModifiedBy { set; get; }
        public System.Int32? DeletedBy { set; get; }
        public System.String SortOrder { get; set; }
        public System.String SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        #endregion




        /// <summary>
        /// Returns true without touching the row, leaving every property at its current value.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }

        /// <summary>
        /// Sets nothing, so numbers start at zero, booleans at false, and strings and nullable
        /// values at null.
        /// </summary>
        public DomainTLDs()
        { }
    }
}
