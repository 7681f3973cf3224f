using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One record of a DNS zone: its type (a, mx, cname…), the name it points to and the server
    /// address it belongs to.
    /// </summary>
    public class DnsRecord : BusinessBaseObject
    {
        public int DnsRecordId { get; set; }

        public int DnsZoneId { get; set; }

        public string RecordType { get; set; }

        public string ToName { get; set; }

        public int SrcIpId { get; set; }
    }
}
