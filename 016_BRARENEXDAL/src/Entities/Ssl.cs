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
        public int WebsiteId { get; set; }
        public int ServerId { get; set; }
        public int OwnerId { get; set; }
        public string SslName { get; set; }
        public string SslPath { get; set; }
        public string SslEnabledWebsite { get; set; }
        public bool AllowAnonymous { get; set; }
    }
}
