using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A host name a website answers to (its own name, www., a parked domain or one added), with
    /// the address and port of its binding.
    /// </summary>
    public class HostHeader : BusinessBaseObject
    {
        public int HostHeaderId { get; set; }
        public int WebsiteId { get; set; }
        public string HostHeaderName { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
    }
}
