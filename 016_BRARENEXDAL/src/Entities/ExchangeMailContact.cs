using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange mail contact.
    /// </summary>
    public class ExchangeMailContact : BusinessBaseObject
    {
        public int ExchangeMailContactId { get; set; }
    }
}
