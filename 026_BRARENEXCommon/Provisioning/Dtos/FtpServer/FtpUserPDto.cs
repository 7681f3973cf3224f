using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.FtpServer
{
    [DataContract]
    public class FtpUserPDto
    {
        [DataMember]
        public string FtpServerType { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string PermittedPath { get; set; }

        [DataMember]
        public string DomainController { get; set; }

        [DataMember]
        public string OuName { get; set; }

        [DataMember]
        public string DefaultFtpSite { get; set; }

        [DataMember]
        public bool Read { get; set; }

        [DataMember]
        public bool Write { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }
    }
}
