using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class DataStoreListPDto
    {
        [DataMember]
        public List<DataStore> DataStores { get; set; }
    }
}
