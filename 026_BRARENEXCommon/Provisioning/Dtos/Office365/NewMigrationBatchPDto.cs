using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class NewMigrationBatchPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string EndpointName { get; set; }

        [DataMember]
        public string TargetDeliveryDomain { get; set; }

        [DataMember]
        public string UserCsvFilePath { get; set; }

        [DataMember]
        public IList<string> UsersToMigrate { get; set; }
    }
}
