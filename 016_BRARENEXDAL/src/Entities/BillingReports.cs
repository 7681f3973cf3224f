using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A billing report row.
    /// </summary>
    public class BillingReports : BusinessBaseObject
    {
        public int BillingReportsId { get; set; }
    }
}
