using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class DataStore
    {
        [DataMember]
        public string DataStoreId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
