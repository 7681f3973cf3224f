using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// A server's system summary: its operating system, name and disks.
    /// </summary>
    [DataContract]
    public class SystemPDto
    {
        [DataMember]
        public string OsVersion { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string WorkGroup { get; set; }

        [DataMember]
        public string SystemType { get; set; }

        [DataMember]
        public List<DiskPDto> Disks { get; set; }
    }
}
