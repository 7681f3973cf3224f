using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A registered domain.
    /// </summary>
    public class RegisteredDomains : BusinessBaseObject
    {
        public int RegisteredDomainId { get; set; }
    }
}
