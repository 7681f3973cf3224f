using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A parked domain on a plan; the list fields come back with the paged search.
    /// </summary>
    public class ParkedDomain : BusinessBaseObject
    {
        public int ParkedDomainId { get; set; }
        public string ParkedDomainName { get; set; }
        public int ParkedDomainPlanID { get; set; }
        public string ParkedDomainPlanName { get; set; }
        public int AccountId { get; set; }
        public bool IsActive { get; set; }
        public int NumberOfUsers { get; set; }
        public int CreatedBy { get; set; }
        public int TotalRecords { get; set; }
        public int WebsiteId { get; set; }
        public int AddedBy { get; set; }
        public int DeletedBy { get; set; }
    }
}
