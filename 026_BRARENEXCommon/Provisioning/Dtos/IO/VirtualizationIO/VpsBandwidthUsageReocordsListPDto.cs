using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO
{
    [DataContract]
    public class VpsBandwidthUsageReocordsListPDto
    {
    }
}
