using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.IO
{
    [DataContract]
    public class RbxXmlPDto
    {
    }
}
