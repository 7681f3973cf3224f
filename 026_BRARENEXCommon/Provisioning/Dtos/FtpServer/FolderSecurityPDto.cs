using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.FtpServer
{
    [DataContract]
    public class FolderSecurityPDto
    {
    }
}
