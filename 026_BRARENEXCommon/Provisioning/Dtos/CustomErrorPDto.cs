using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class CustomErrorPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string HttpError { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Contents { get; set; }

        [DataMember]
        public string WebserverConfigFile { get; set; }
    }
}
