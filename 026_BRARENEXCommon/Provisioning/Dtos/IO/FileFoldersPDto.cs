using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO
{
    [DataContract]
    public class FileFoldersPDto
    {
        [DataMember]
        public List<FileFolderPDto> SubFolderStructure { get; set; }
    }
}
