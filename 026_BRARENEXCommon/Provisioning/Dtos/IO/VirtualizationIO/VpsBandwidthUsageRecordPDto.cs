using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO
{
    /// <summary>
    /// The traffic of one virtual machine on one day, as the server's bandwidth logs give it.
    /// </summary>
    [DataContract]
    public class VpsBandwidthUsageRecordPDto
    {
        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public long InputTraffic { get; set; }

        [DataMember]
        public long OutputTraffic { get; set; }

        [DataMember]
        public long TotalTraffic { get; set; }
    }
}
