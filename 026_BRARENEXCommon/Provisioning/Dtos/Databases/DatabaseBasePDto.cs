using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    [DataContract]
    public class DatabaseBasePDto
    {
        [DataMember]
        public string ConnectionType { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }
    }
}
