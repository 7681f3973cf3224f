using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class MigrationBatchListPDto : StatusPDto
    {
        [DataMember]
        public IList<MigrationBatchInfoPDto> MigrationBatches { get; set; }
    }
}
