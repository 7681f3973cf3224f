using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class VirtualDirectoriesPDto
    {
        [DataMember]
        public System.Collections.Generic.List<VirtualDirectoryPDto> VirtualDirectories { get; set; }
    }
}
