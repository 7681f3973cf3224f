using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VHDDetails
    {
        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public long MaxInternalSize { get; set; }

        [DataMember]
        public long FileSize { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string ParentPath { get; set; }
    }
}
