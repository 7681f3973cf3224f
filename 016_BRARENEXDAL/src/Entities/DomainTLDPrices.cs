/*
 * Holds a price for a TLDId and Year, with a flag that sets renewal prices apart, plus a TLDName,
 * audit ids, a soft-delete flag and sorting and paging values, all as properties of a
 * BusinessBaseObject. Every setter compares the incoming value with its field and, only when they
 * differ, stores it and calls the inherited MarkModified, so reassigning an equal value raises no
 * change signal. MapData accepts a DataRow but copies nothing from it, so properties are filled
 * only through their setters.
 */
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    #region DomainTLDPrice

    public class DomainTLDPrices : BusinessBaseObject
    {
        /// <summary>
        /// Fields start at their language defaults (0, false, null), so on a new object setting a
        /// property to that same default does not call MarkModified.
        /// </summary>
        int tldIdPriceId;
        int tldId;
        int year;
        double price;
        string tldName;
        bool isRenewPrice;
        bool isDeleted;
        int? addedBy;
        int? modifiedBy;
        int? deletedBy;
        string sortOrder;
        string sortBy;
        int currentPage;
        int pageSize;

        public int TLDIdPriceId
        {
            get { return tldIdPriceId; }
            set 
            {
                if (value != tldIdPriceId)
                {
                    tldIdPriceId = value;
                    MarkModified();
                }
            }
        }
    
    
        public int TLDId
        {
            get { return tldId; }
            set 
            {
                if (value != tldId)
                {
                    tldId = value;
                    MarkModified();
                }
            }
        }
    
    
        public int Year
        {
            get { return year; }
            set 
            {
                if (value != year)
                {
                    year = value;
                    MarkModified();
                }
            }
        }
    
    
        public double Price
        {
            get { return price; }
            // Price is a double compared with !=, and NaN never equals itself, so assigning
            // double.NaN calls MarkModified every time, even when the field already holds NaN.
            set 
            {
                if (value != price)
                {
                    price = value;
                    MarkModified();
                }
            }
        }
    
    
        public string TLDName
        {
            get { return tldName; }
            // String != compares characters, not references: a new string with the same text
            // counts as unchanged, while null and an empty string count as different and do mark
            // the object.
            set 
            {
                if (value != tldName)
                {
                    tldName = value;
                    MarkModified();
                }
            }
        }
    
    
        public bool IsRenewPrice
        {
            get { return isRenewPrice; }
            set 
            {
                if (value != isRenewPrice)
                {
                    isRenewPrice = value;
                    MarkModified();
                }
            }
        }
    
    
        public bool IsDeleted
        {
            get { return isDeleted; }
            set 
            {
                if (value != isDeleted)
                {
                    isDeleted = value;
                    MarkModified();
                }
            }
        }
    
    
        public int? AddedBy
        {
            // The comparison on int? is lifted: null to null is no change, but null to 0 or 0 to
            // null is one. Example: with addedBy null, setting 5 stores it and marks; setting 5
            // again does neither.
            set
            {
                if (value != addedBy)
                {
                    addedBy = value;
                    MarkModified();
                }
            }
            get { return addedBy; }
        }
        public int? ModifiedBy
        {
            set
            {
                if (value != modifiedBy)
                {
                    modifiedBy = value;
                    MarkModified();
                }
            }
            get { return modifiedBy; }
        }
        public int? DeletedBy
        {
            set
            {
                if (value != deletedBy)
                {
                    deletedBy = value;
                    MarkModified();
                }
            }
            get { return deletedBy; }
        }
       
        /// <summary>
        /// Sort and paging values pass through the same MarkModified check as the stored columns,
        /// so changing only CurrentPage or PageSize still counts as a modification of the object.
        /// </summary>
        public string SortOrder
        {
            get { return sortOrder; }
            set 
            {
                if (value != sortOrder)
                {
                    sortOrder = value;
                    MarkModified();
                }
            }
        }
         public string SortBy
        {
            get { return sortBy; }
            set 
            {
                if (value != sortBy)
                {
                    sortBy = value;
                    MarkModified();
                }
            }
        }
        public int CurrentPage
        {
            get { return currentPage; }
            set 
            {
                if (value != currentPage)
                {
                    currentPage = value;
                    MarkModified();
                }
            }
        }
        public int PageSize
        {
            get { return pageSize; }
            set 
            {
                if (value != pageSize)
                {
                    pageSize = value;
                    MarkModified();
                }
            }
        }
        #region Methods
        /// <summary>
        /// Returns true without reading any column of row, so after a call every property keeps the
        /// value it had before.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) 
        {
            return true;
        }
        #endregion
    }

    #endregion
}
