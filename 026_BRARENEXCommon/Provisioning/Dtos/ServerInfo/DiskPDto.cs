using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// One disk of a server (sizes in GB).
    /// </summary>
    [DataContract]
    public class DiskPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FileSystem { get; set; }

        [DataMember]
        public double Size { get; set; }

        [DataMember]
        public double Free { get; set; }

        [DataMember]
        public double Used { get; set; }
    }
}
