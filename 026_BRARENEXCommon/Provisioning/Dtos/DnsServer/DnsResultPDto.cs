using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    [DataContract]
    public class DnsResultPDto
    {
        [DataMember]
        public List<DnsResourcePDto> ResourceRecords { get; set; } = new List<DnsResourcePDto>();

        [DataMember]
        public string ResultText { get; set; }
    }
}
