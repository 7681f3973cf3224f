/*
 * Represents a link between a consumed resource and a sold plan, with sort, flag and paging
 * fields. It is a plain data object derived from BusinessBaseObject that also implements
 * IPagedRequest. Its properties pass values straight through to private fields without checks, and
 * MapData returns true without reading the row.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using Contracts;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Class that represents a Business Object.
    /// </summary>
    public class ConsumedRes2SoldPlan : BusinessBaseObject , IPagedRequest
    {
        #region variable Declarations
        private int _consumedResourceId;
        private int _resourceId;
        private int _soldPlanId;
        private int _userId;
        private bool _isDeleted;
        private string _Flag;
        private string _SortOrder;
        private string _SortBy;
        
        
        private int _addedBy;
        private int _modifiedBy;
        private int _currentPage;
        private int _pageSize;
        #endregion  
        #region variable Properties
        /// <summary>
        /// ConsumedRes2SoldPlanId is stored in _consumedResourceId, and RecordId is stored in
        /// _resourceId. Because the property and field names differ, search by both names when
        /// tracing a value.
        /// </summary>
        public int ConsumedRes2SoldPlanId { get => _consumedResourceId; set => _consumedResourceId = value; }
        public int RecordId { get => _resourceId; set => _resourceId = value; }
        public int SoldPlanId { get => _soldPlanId; set => _soldPlanId = value; }
        public int UserId { get => _userId; set => _userId = value; }
        public bool IsDeleted { get => _isDeleted; set => _isDeleted = value; }
        public string Flag { get => _Flag; set => _Flag = value; }
        public string SortOrder { get => _SortOrder; set => _SortOrder = value; }
        public string SortBy { get => _SortBy; set => _SortBy = value; }
     
       
        public int AddedBy { get => _addedBy; set=> _addedBy = value; }
        public int ModifiedBy { get => _modifiedBy; set => _modifiedBy = value; }
        /// <summary>
        /// CurrentPage and PageSize default to 0 until they are set, and no lower bound is enforced
        /// here.
        /// </summary>
        public int CurrentPage { get => _currentPage; set => _currentPage = value; }
        public int PageSize { get => _pageSize; set => _pageSize = value; }
        #endregion
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
