using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// The processor use a server's server-info agent reports.
    /// </summary>
    [DataContract]
    public class SystemSummaryPDto
    {
        [DataMember]
        public int Utilization { get; set; }

        [DataMember]
        public uint Speed { get; set; }

        [DataMember]
        public string UpTime { get; set; }

        [DataMember]
        public int HandlesCount { get; set; }

        [DataMember]
        public int ProcessCount { get; set; }

        [DataMember]
        public string ProcessorName { get; set; }

        [DataMember]
        public int ThreadCount { get; set; }
    }
}
