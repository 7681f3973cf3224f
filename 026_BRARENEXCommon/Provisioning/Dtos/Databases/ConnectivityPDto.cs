using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    [DataContract]
    public class ConnectivityPDto
    {
    }
}
