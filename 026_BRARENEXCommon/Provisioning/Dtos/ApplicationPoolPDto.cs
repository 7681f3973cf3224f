using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class ApplicationPoolPDto
    {
        [DataMember]
        public string ApplicationPoolName { get; set; }

        [DataMember]
        public short ApplicationPoolIdentity { get; set; }

        [DataMember]
        public string ManagedRuntimeVersion { get; set; }

        [DataMember]
        public string ManagedPipeLineMode { get; set; }

        [DataMember]
        public long MaxVirtualMemory { get; set; }

        [DataMember]
        public long MaxUsedMemory { get; set; }

        [DataMember]
        public long MaxCpuUsage { get; set; }

        [DataMember]
        public int CpuUsageRefreshTime { get; set; }

        [DataMember]
        public short CpuUsageExceedAction { get; set; }
    }
}
