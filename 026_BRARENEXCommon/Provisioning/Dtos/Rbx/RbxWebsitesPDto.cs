using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Rbx
{
    [DataContract]
    public class RbxWebsitesPDto
    {
    }
}
