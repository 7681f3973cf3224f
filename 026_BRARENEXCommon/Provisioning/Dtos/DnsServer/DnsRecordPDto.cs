using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    [DataContract]
    public class DnsRecordPDto
    {
        [DataMember]
        public string RecordName { get; set; }

        [DataMember]
        public string RecordPrio { get; set; }

        [DataMember]
        public string RecordText { get; set; }

        [DataMember]
        public string RecordType { get; set; }

        [DataMember]
        public List<DnsResourcePDto> Records { get; set; } = new List<DnsResourcePDto>();

        [DataMember]
        public string TTL { get; set; }
    }
}
