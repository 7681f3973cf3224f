using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class DotNetInstalledVersionsPDto
    {
    }
}
