using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// The memory use a server's server-info agent reports (sizes in MB).
    /// </summary>
    [DataContract]
    public class RamSummaryPDto
    {
        [DataMember]
        public int RamUsage { get; set; }

        [DataMember]
        public int PhysicalTotal { get; set; }

        [DataMember]
        public string Speed { get; set; }

        [DataMember]
        public string RamType { get; set; }

        [DataMember]
        public int PhysicalAvailable { get; set; }

        [DataMember]
        public int PhysicalUsed { get; set; }

        [DataMember]
        public int SystemCache { get; set; }

        [DataMember]
        public int KernelTotal { get; set; }

        [DataMember]
        public int KernelPaged { get; set; }

        [DataMember]
        public int KernelNonPaged { get; set; }

        [DataMember]
        public int CommitTotal { get; set; }

        [DataMember]
        public int CommitLimit { get; set; }

        [DataMember]
        public int CommitPeak { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public int HandlesCount { get; set; }

        [DataMember]
        public int ProcessCount { get; set; }

        [DataMember]
        public int ThreadCount { get; set; }

        [DataMember]
        public int TotalVirtualMemory { get; set; }

        [DataMember]
        public int UsedVirtualMemory { get; set; }

        [DataMember]
        public int FreeVirtualMemory { get; set; }

        [DataMember]
        public int PercentVirtualMemoryUsed { get; set; }
    }
}
