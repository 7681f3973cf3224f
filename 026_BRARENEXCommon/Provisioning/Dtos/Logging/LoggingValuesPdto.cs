using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Logging
{
    [DataContract]
    public class LoggingValuesPdto
    {
    }
}
