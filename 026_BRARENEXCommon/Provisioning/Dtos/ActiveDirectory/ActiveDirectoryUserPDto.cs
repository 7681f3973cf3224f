using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    [DataContract]
    public class ActiveDirectoryUserPDto
    {
    }
}
