using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A SIP domain of the Skype set-up.
    /// </summary>
    public class SipDomain : BusinessBaseObject
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        public int LastUpdatedBy { get; set; }
        public int PageNumber { get; set; }
        public int TotalRows { get; set; }

        public bool? Filter { get; set; }
        public Paging Paging { get; set; }
    }
}
