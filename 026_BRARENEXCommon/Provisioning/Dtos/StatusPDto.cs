using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class StatusPDto
    {
        [DataMember]
        public bool IsSucceed { get; set; }

        [DataMember]
        public ResponseStatus StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public string StatusResult { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
