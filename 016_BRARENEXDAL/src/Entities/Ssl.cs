using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An SSL certificate.
    /// </summary>
    public class Ssl : BusinessBaseObject
    {
        public int SslId { get; set; }
    }
}
