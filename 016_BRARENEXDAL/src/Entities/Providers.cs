using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A provider.
    /// </summary>
    public class Providers : BusinessBaseObject
    {
        public int ProviderId { get; set; }
    }
}
