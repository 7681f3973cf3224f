using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// What a server's server-info agent tells of the server: its machine name and release.
    /// </summary>
    [DataContract]
    public class ServerInfoPDto
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Head { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public bool PrimaryServer { get; set; }

        [DataMember]
        public string ServerIp { get; set; }

        [DataMember]
        public string Platform { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string UserPassword { get; set; }

        [DataMember]
        public DateTime? ReleaseDate { get; set; }

        [DataMember]
        public bool IsRepository { get; set; }
    }
}
