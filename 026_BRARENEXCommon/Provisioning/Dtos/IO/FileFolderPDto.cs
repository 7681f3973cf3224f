using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO
{
    [DataContract]
    public class FileFolderPDto
    {
        [DataMember]
        public string ObjectType { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FullPath { get; set; }

        [DataMember]
        public double Size { get; set; }
    }
}
