using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class DedicatedSslPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string CertificateType { get; set; }

        [DataMember]
        public string CertificatePath { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
