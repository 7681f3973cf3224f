using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class DataStoreFolderPDto
    {
        [DataMember]
        public string FolderPath { get; set; }

        [DataMember]
        public long Size { get; set; }
    }
}
