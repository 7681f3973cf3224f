using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange distribution list of a customer; PageIndex, PageSize and SortExpression are the paged search criteria.
    /// </summary>
    public class ExchangeDistributionList : BusinessBaseObject
    {
        public int ExchangeDistributionListId { get; set; }
        public int CustomerID { get; set; }
        public string DisplayName { get; set; }
        public string EmailID { get; set; }
        public string Fqdn { get; set; }
        public int IsActive { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string SortExpression { get; set; }
    }
}
