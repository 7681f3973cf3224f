using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO
{
    [DataContract]
    public class FileInfoPDto
    {
        [DataMember]
        public string FileName { get; set; }
    }
}
