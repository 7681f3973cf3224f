using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A control server of a customer; PageIndex, PageSize and SortExpression are the paged search criteria.
    /// </summary>
    public class ControlServers : BusinessBaseObject
    {
        public int ControlServerId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string SortExpression { get; set; }
        public Customer Customer { get; set; }
    }
}
