using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A payment gateway.
    /// </summary>
    public class Gateway : BusinessBaseObject
    {
        public int GatewayId { get; set; }
    }
}
