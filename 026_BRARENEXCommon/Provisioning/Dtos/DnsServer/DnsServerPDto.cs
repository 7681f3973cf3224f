using System.IO;
using System.Runtime.Serialization;
using BRARENEX.Common.Provisioning.Dtos.IO;

namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    [DataContract]
    public class DnsServerPDto
    {
        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public FileInfoPDto ConfigurationFile { get; set; }

        [DataMember]
        public string DnsMasterServerName { get; set; }

        [DataMember]
        public string DnsServerName { get; set; }

        [DataMember]
        public string DnsSterZone { get; set; }

        [DataMember]
        public string DnsZoneName { get; set; }

        [DataMember]
        public string DnsZoneText { get; set; }

        [DataMember]
        public object MainObject { get; set; }

        [DataMember]
        public string RecordName { get; set; }

        [DataMember]
        public string RecordPrio { get; set; }

        [DataMember]
        public string RecordText { get; set; }

        [DataMember]
        public string RecordType { get; set; }

        public MemoryStream Stream { get; set; }

        [DataMember]
        public bool SyncingFile { get; set; }

        [DataMember]
        public string TTL { get; set; }
    }
}
