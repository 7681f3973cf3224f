using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.FtpServer
{
    [DataContract]
    public class FtpResultPDto
    {
        [DataMember]
        public bool Result { get; set; }

        [DataMember]
        public string ResultText { get; set; }
    }
}
