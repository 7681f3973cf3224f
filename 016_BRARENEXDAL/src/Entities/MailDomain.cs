using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A mail domain.
    /// </summary>
    public class MailDomain : BusinessBaseObject
    {
        public int MailDomainId { get; set; }
    }
}
