using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// One system service of a server; StartupValue is the startup type SetServiceStatus sets.
    /// </summary>
    [DataContract]
    public class SystemServicePDto
    {
        [DataMember]
        public string ServiceName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ServiceType { get; set; }

        [DataMember]
        public string ServiceStatus { get; set; }

        [DataMember]
        public string ServiceDescription { get; set; }

        [DataMember]
        public string StartupStatus { get; set; }

        [DataMember]
        public int StartupValue { get; set; }

        [DataMember]
        public bool IsSucceed { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
