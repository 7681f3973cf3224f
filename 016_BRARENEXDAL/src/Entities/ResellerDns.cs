using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A reseller's DNS settings.
    /// </summary>
    public class ResellerDns : BusinessBaseObject
    {
        public int Id { get; set; }
    }
}
