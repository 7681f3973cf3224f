using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualizationServerBandwidthSettingsPDto
    {
        [DataMember]
        public string BandwidthParserPath { get; set; }

        [DataMember]
        public string BandwidthLogFolder { get; set; }

        [DataMember]
        public string BandwidthReportFolder { get; set; }

        [DataMember]
        public bool BandwidthLatestLogsOnly { get; set; }
    }
}
