using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    [DataContract]
    public class SkypeRegistrarPoolListPDto
    {
    }
}
