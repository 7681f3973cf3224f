using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A limit set for the organization (its values, comma-joined by the caller).
    /// </summary>
    public class SGlobalTenantLimitModel
    {
        public List<string> sTenantLimitValue { get; set; }
    }
}
