using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    [DataContract]
    public class ServerInfoPDto
    {
    }
}
