using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    [DataContract]
    public class DnsResourcePDto
    {
        [DataMember]
        public string RecordText { get; set; }
    }
}
