using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    /// <summary>
    /// The users' rights on a folder.
    /// </summary>
    public class UserPermissionsPDto
    {
        [DataMember]
        public string FolderPath { get; set; }
        [DataMember]
        public List<BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto> UserPermissions { get; set; }
    }
}
