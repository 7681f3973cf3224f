using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class GenerateCsrPDto
    {
        [DataMember]
        public string CommonName { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string CsrContent { get; set; }

        [DataMember]
        public string PrivateKey { get; set; }
    }
}
