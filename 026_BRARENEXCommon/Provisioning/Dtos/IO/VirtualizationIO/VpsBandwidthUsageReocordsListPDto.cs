using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO
{
    [DataContract]
    public class VpsBandwidthUsageReocordsListPDto
    {
        [DataMember]
        public List<VpsBandwidthUsageRecordPDto> VpsBandwidthRecords { get; set; }
    }
}
